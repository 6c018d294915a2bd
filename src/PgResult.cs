/*
 * Classes shaped to receive a search response through Newtonsoft.Json, which fills members by
 * matching JSON keys to property names. Contact records sit on the path ResultPG.list,
 * List.OutDati, Out.Base, Base.results, whose ContattiPG entries the Extender mapper turns into
 * Contatto. No member has a default, so any object or array missing from the response stays null.
 * Each step of that path therefore needs a null check.
 */
namespace EstractorApp.Lib
{
    public class ResultPG
    {
        /// <summary>
        /// Bool and int members are not nullable: a key absent from the JSON leaves false or 0,
        /// which cannot be told apart from a sent false or 0.
        /// </summary>
        public bool hide_banner { get; set; }
        public string dtc { get; set; }
        public Msg msg { get; set; }
        public Error error { get; set; }
        public Meta meta { get; set; }
        public List list { get; set; }
        public string shinyPosCookie { get; set; }
        public string shinyPrioCookie { get; set; }
        public string banner { get; set; }
        public Banner_Orig banner_orig { get; set; }
        public Langs_Links[] langs_links { get; set; }
        public bool isListing { get; set; }
        public string cache { get; set; }
        public Labels labels { get; set; }
        public bool isMobileRequest { get; set; }
        public bool isTablet { get; set; }
        public bool isDesktop { get; set; }
        public string nielsenassetid { get; set; }
        public bool hideHeader { get; set; }
        public bool hideFooter { get; set; }
    }

    /// <summary>
    /// Msg, Error, Labels and Langs_Links declare no members. Deserialization gives these objects a
    /// type but keeps none of their contents, since Newtonsoft skips unmatched keys by default.
    /// </summary>
    public class Msg
    {
    }

    public class Error
    {
    }

    public class Labels
    {
    }

    public class Langs_Links
    {
    }

    public class Meta
    {
        public string robots { get; set; }
    }

    /// <summary>
    /// The name List does not clash with System.Collections.Generic.List&lt;T&gt; because the
    /// generic type has a different arity.
    /// </summary>
    public class List
    {
        /// <summary>
        /// in and out are C# keywords, so JsonProperty binds those JSON keys to InDati and OutDati.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("in")]
        public In InDati { get; set; }

        [Newtonsoft.Json.JsonProperty("out")]
        public Out OutDati { get; set; }
        public Suggest suggest { get; set; }
        public Pgimpres pgimpres { get; set; }
        public Timing timing { get; set; }
        public string mdr_uri { get; set; }
        public bool is_seo_filter { get; set; }
        public string ricCorrelate { get; set; }
        public string ricCorrelate_link { get; set; }
        public bool isCapoluogo { get; set; }
        public bool isCapoluogoRegione { get; set; }
        public string localita { get; set; }
        public string lblResPrep { get; set; }
        public string lblResWhere { get; set; }
        public string lblRes { get; set; }
        public bool isQuarterFilterFollow { get; set; }
        public bool isNearbyFilterFollow { get; set; }
        public string mapUrlForMap { get; set; }
        public string mapUrlForFilters { get; set; }
        public string queryStringForMap { get; set; }
        public string cache { get; set; }
        public Pagination pagination { get; set; }
        /// <summary>
        /// Matched to a JSON key by its full name including the underscore; Newtonsoft's fallback
        /// matching ignores case but not the underscore.
        /// </summary>
        public string _params { get; set; }
        public string categories { get; set; }
        public Ranking ranking { get; set; }
        public string title_meta { get; set; }
        public string description_meta { get; set; }
        public string title { get; set; }
        public string description { get; set; }
    }

    public class In
    {
        public object tp { get; set; }
        public string[] be { get; set; }
        public string[] iq { get; set; }
        public string[] ln { get; set; }
        public string[] mr { get; set; }
        public string[] geoip_dv { get; set; }
        public string[] rt { get; set; }
        public string[] mdr_host { get; set; }
        public string[] host { get; set; }
        public string[] dv { get; set; }
        public string[] rank { get; set; }
        public string qs { get; set; }
    }

    public class Out
    {
        public Base Base { get; set; }
        public bool show_box_enrich { get; set; }
    }

    public class Base
    {
        /// <summary>
        /// Array of ContattiPG, the type that ToContatto converts; null when the key is absent.
        /// </summary>
        public ContattiPG[] results { get; set; }
        public string cp { get; set; }
        public string ds_cp { get; set; }
        public Services services { get; set; }
        public bool is_visibilita_prodotti { get; set; }
        public bool is_self { get; set; }
        public bool is_timetable { get; set; }
        public bool is_appointment { get; set; }
        public bool is_quote { get; set; }
        /// <summary>
        /// Typed as object[], so elements of any JSON type are accepted without a conversion error.
        /// </summary>
        public object[] kwd { get; set; }
        public int mr { get; set; }
        public int be { get; set; }
        public int pag_num { get; set; }
        public int num_found { get; set; }
        public int firstRot { get; set; }
        public int lastRot { get; set; }
        public int stimatedPos { get; set; }
        public string sem_code { get; set; }
        public bool is_browse { get; set; }
        public string qs_desc { get; set; }
        public string ret_code { get; set; }
        public string iq { get; set; }
        public string dv { get; set; }
        public string qs { get; set; }
        public string tr { get; set; }
        public int nprio { get; set; }
        public int nadv { get; set; }
        public int nfree { get; set; }
        public bool is_kwd { get; set; }
    }

    public class Services
    {
        public Preventivi preventivi { get; set; }
        public Orari orari { get; set; }
    }

    /// <summary>
    /// Preventivi and Orari have identical members but are separate types, so a shape change must
    /// be made in both if they are to stay alike.
    /// </summary>
    public class Preventivi
    {
        public int cd { get; set; }
        public int qty { get; set; }
        public bool sel { get; set; }
        public string link { get; set; }
        public string rel { get; set; }
    }

    public class Orari
    {
        public int cd { get; set; }
        public int qty { get; set; }
        public bool sel { get; set; }
        public string link { get; set; }
        public string rel { get; set; }
    }

}
