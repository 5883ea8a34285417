namespace PrilaRen.Models.UBL {
   using System.Xml.Serialization;
   
   
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
   public enum ItemsChoiceType2 {
      
      /// <remarks/>
      [System.Xml.Serialization.XmlEnumAttribute("##any:")]
      Item,
      
      /// <remarks/>
      KeyName,
      
      /// <remarks/>
      KeyValue,
      
      /// <remarks/>
      MgmtData,
      
      /// <remarks/>
      PGPData,
      
      /// <remarks/>
      RetrievalMethod,
      
      /// <remarks/>
      SPKIData,
      
      /// <remarks/>
      X509Data,
   }
   
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/01903/v1.3.2#", IncludeInSchema=false)]
   public enum ItemsChoiceType3 {
      
      /// <remarks/>
      [System.Xml.Serialization.XmlEnumAttribute("##any:")]
      Item,
      
      /// <remarks/>
      ArchiveTimeStamp,
      
      /// <remarks/>
      AttrAuthoritiesCertValues,
      
      /// <remarks/>
      AttributeCertificateRefs,
      
      /// <remarks/>
      AttributeRevocationRefs,
      
      /// <remarks/>
      AttributeRevocationValues,
      
      /// <remarks/>
      CertificateValues,
      
      /// <remarks/>
      CompleteCertificateRefs,
      
      /// <remarks/>
      CompleteRevocationRefs,
      
      /// <remarks/>
      CounterSignature,
      
      /// <remarks/>
      RefsOnlyTimeStamp,
      
      /// <remarks/>
      RevocationValues,
      
      /// <remarks/>
      SigAndRefsTimeStamp,
      
      /// <remarks/>
      SignatureTimeStamp,
   }
   
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/01903/v1.3.2#")]
   public enum QualifierType {
      
      /// <remarks/>
      OIDAsURI,
      
      /// <remarks/>
      OIDAsURN,
   }
}
