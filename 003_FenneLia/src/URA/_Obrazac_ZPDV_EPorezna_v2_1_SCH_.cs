namespace URA {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-porezna.porezna-uprava.hr/sheme/TemeljniTipovi/v2-1")]
    public enum tFormat {
        
        [System.Xml.Serialization.XmlEnumAttribute("text/xml")]
        textxml,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-porezna.porezna-uprava.hr/sheme/TemeljniTipovi/v2-1")]
    public enum tJezik {
        
        [System.Xml.Serialization.XmlEnumAttribute("hr-HR")]
        hrHR,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-porezna.porezna-uprava.hr/sheme/TemeljniTipovi/v2-1")]
    public enum tTip {
        
        [System.Xml.Serialization.XmlEnumAttribute("Elektronički obrazac")]
        Elektroničkiobrazac,
    }






    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/ObrazacURA/v2-0", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        Ime,
        
        Naziv,
        
        Prezime,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/ObrazacURA/v2-0", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        OIB,
        
        PDVID,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/ObrazacURA/v2-0", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        Ime,
        
        Naziv,
        
        Prezime,
    }






}
