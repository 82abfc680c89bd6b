/*
 * Header part of a VFSM document for XmlSerializer. The type belongs to the v1.0 namespace, yet
 * each child element is matched unqualified, so the XML element names must equal the property
 * names. MainObject.Excel reads CedentePrestatore and CessionarioCommittente from here.
 */
using System;
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public class FatturaElettronicaHeaderType
    {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DatiTrasmissioneType DatiTrasmissione { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CedentePrestatoreType CedentePrestatore { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CessionarioCommittenteType CessionarioCommittente { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SoggettoEmittenteType? SoggettoEmittente { get; set; }
    }
}
