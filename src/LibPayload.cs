/*
 * Plain property classes that describe nested records: a contact entry with its links, extras,
 * call-to-action flags and opening info; a suggestion result; an impression record; timing,
 * pagination and ranking data; and a banner record. None of them contains logic, so there is no
 * call order or shared state, and nested objects and arrays are reached only through the parent's
 * properties. Only the contact class carries a LiteDB key, so it is the only class here with an
 * explicit document identity.
 */
namespace EstractorApp.Lib
{
/// <summary>
/// Reference-typed members (strings, arrays and nested classes) start as null until assigned, so
/// code reading a record must check each one before use.
/// </summary>
public class ContattiPG
{
	/// <summary>
	/// An array, so a record can hold several values, or none if the property stays null; it is
	/// never an empty array unless one is assigned.
	/// </summary>
	public string[] ds_ls_email {get;set;}
	public string ds_pi {get;set;}
	public string cd_commissione {get;set;}
	public int nr_vis {get;set;}
	public string cd_opec {get;set;}
	/// <summary>
	/// Single-precision floats keep about seven significant digits, which is enough for scores and
	/// weights but worth keeping in mind before comparing them for equality.
	/// </summary>
	public float _geo_ {get;set;}
	public string ds_sede {get;set;}
	public float score {get;set;}
	public float nr_peso_commerciale {get;set;}
	public int nr_livello {get;set;}
	/// <summary>
	/// LiteDB uses this value as the document _id, so two records with the same value map to one
	/// document: Insert fails on the duplicate, while Upsert replaces the stored one.
	/// </summary>
	[LiteDB.BsonId]
	public string cd_id_sede {get;set;}
	public int nr_cntr_type {get;set;}
	public string ds_cap {get;set;}
	/// <summary>
	/// Coordinates are kept as float here, unlike the string lon and lat in Okloc. A value such as
	/// 41.902782 has eight significant digits, so the float rounds it at about the seventh.
	/// </summary>
	public float nr_long {get;set;}
	public float nr_lat {get;set;}
	public string ds_comune_ita {get;set;}
	public string cd_id_sede_padre {get;set;}
	public string[] cd_ls_cat {get;set;}
	public string cd_cat {get;set;}
	public string ds_cat {get;set;}
	public string ds_result_type {get;set;}
	public string ds_path_logo {get;set;}
	public string[] sigle {get;set;}
	public string addr {get;set;}
	public string reg {get;set;}
	public string prov {get;set;}
	public string loc {get;set;}
	/// <summary>
	/// An int here, while Okloc.codloc is a string, so matching the two needs a conversion.
	/// </summary>
	public int codloc {get;set;}
	public bool has_timeline {get;set;}
	public string current_time {get;set;}
	public bool fl_timetable {get;set;}
	public Time time {get;set;}
	public bool vote_com {get;set;}
	public bool vote_cat {get;set;}
	public bool vote_obs {get;set;}
	public float vote_idx {get;set;}
	public float vote_avg {get;set;}
	public int vote_tot {get;set;}
	public string vote_ums {get;set;}
	public string ds_url_minisito {get;set;}
	public string[] ds_ls_telefoni {get;set;}
	public bool fl_visibilita_prodotti {get;set;}
	/// <summary>
	/// An unset int reads as 0, so a missing distance cannot be told apart from a real distance of
	/// zero; the same holds for nr_vis, pos and the other int fields.
	/// </summary>
	public int dist {get;set;}
	public string ds_abstract {get;set;}
	public string ds_ragsoc {get;set;}
	public string ds_testo_libero {get;set;}
	public string fl_sede_semplice {get;set;}
	public Links links {get;set;}
	public int pos {get;set;}
	public bool preload {get;set;}
	public Extra extra {get;set;}
	public Ctas ctas {get;set;}
	public Opennow opennow {get;set;}
	public string timejson {get;set;}
	public string wips_image_url {get;set;}
	public string type_schema_hierarchy {get;set;}
	public string[] ds_ls_fax {get;set;}
	public string[] ds_ls_macrocat {get;set;}
	public bool fl_quote {get;set;}
	public bool fl_vortal {get;set;}
	public string vortal_type {get;set;}
	/// <summary>
	/// Typed as object, so whatever value the source supplies is kept without conversion and must
	/// be cast or inspected by the reader.
	/// </summary>
	public object nr_answer {get;set;}
	public object nr_credit {get;set;}
	public object nr_quotation {get;set;}
	public int tp_sede {get;set;}
	public bool fl_sedi_aggiuntive {get;set;}
	public string ds_label_orari {get;set;}
	public string[] ds_ls_telefoni_whatsapp {get;set;}
	public bool fl_appointment {get;set;}
	public bool closedWeek {get;set;}
	public string ds_img_first_listing {get;set;}
	public bool fl_pluricopertura {get;set;}
}

//------------------------------------------
public class Time
{
	/// <summary>
	/// Each member is a separate string array that may be null independently of the others.
	/// </summary>
	public string[] _2 {get;set;}
	public string[] _3 {get;set;}
	public string[] _4 {get;set;}
	public string[] _5 {get;set;}
	public string[] _6 {get;set;}
}

public class Links
{
	public Visual_Site visual_site {get;set;}
	public Multilink[] multilinks {get;set;}
	public Casamadre casamadre {get;set;}
}

public class Visual_Site
{
	public string lbl {get;set;}
	public string url {get;set;}
	public string pag {get;set;}
}

public class Casamadre
{
	public string ds_url {get;set;}
	public string ds_ragsoc {get;set;}
}

public class Multilink
{
	public string lbl {get;set;}
	public string url {get;set;}
}

public class Extra
{
	public bool dispMap {get;set;}
	public bool raggr {get;set;}
	public string t {get;set;}
	public int i {get;set;}
	public bool isTopPositionRotating {get;set;}
	public Site_Link site_link {get;set;}
	public bool has_comments {get;set;}
	public string shiny_user {get;set;}
	public string urlms {get;set;}
	public Sedi sedi {get;set;}
	public bool show_services {get;set;}
	public bool link_to_pgcasa {get;set;}
}

public class Site_Link
{
	public string url {get;set;}
	public string pag {get;set;}
	public string origin {get;set;}
}

/// <summary>
/// Has no members, so an instance carries no data; only whether extra.sedi is null or set is
/// recorded.
/// </summary>
public class Sedi
{
}

public class Ctas
{
	public bool chiamaOra {get;set;}
	public bool contattaci {get;set;}
	public bool sitoweb {get;set;}
	public Ordered_Ctas[] ordered_ctas {get;set;}
	public bool preventivo_pg_casa {get;set;}
	public bool whatsapp {get;set;}
}

public class Ordered_Ctas
{
	public string cta {get;set;}
}

public class Opennow
{
	public string type {get;set;}
	public string lbl {get;set;}
	public string today {get;set;}
	public string val {get;set;}
	public string lblWithLang {get;set;}
}

//------------------------------------------
public class Suggest
{
	/// <summary>
	/// Every collection here is an array, so code iterating categories, refines or neighbors must
	/// guard against null first.
	/// </summary>
	public Category[] categories {get;set;}
	public Okloc okloc {get;set;}
	public Refines_Provs[] refines_provs {get;set;}
	public Refine[] refines {get;set;}
	public Seo seo { get;set;}
	public Neighbor[] neighbors {get;set;}
}

public class Okloc
{
	/// <summary>
	/// All location fields are strings, including the coordinates and codes, so numeric use needs
	/// parsing.
	/// </summary>
	public string lon {get;set;}
	public string lat {get;set;}
	public string regione {get;set;}
	public string dsprov {get;set;}
	public string prov {get;set;}
	public string comune {get;set;}
	public string istat {get;set;}
	public string codloc {get;set;}
	public string codcom {get;set;}
	public string codreg {get;set;}
}

public class Seo
{
	public string category {get;set;}
	public int population {get;set;}
	public bool addr_enabled {get;set;}
}

public class Category
{
	public string lbl {get;set;}
	public string listlbl {get;set;}
	public string cd {get;set;}
	public string local {get;set;}
	public int qty {get;set;}
	public string link {get;set;}
	public string rel {get;set;}
	public string macro_vortal_home {get;set;}
}

public class Refines_Provs
{
	public int qty {get;set;}
	public string lbl {get;set;}
	public string ds {get;set;}
}

public class Refine
{
	public string lbl {get;set;}
	public int qty {get;set;}
	public string link {get;set;}
}

public class Neighbor
{
	public string lbl {get;set;}
	public int qty {get;set;}
}

//------------------------------------------
public class Pgimpres
{
	public string DOVE {get;set;}
	public string COMUNE {get;set;}
	public string REGIONE {get;set;}
	public string NEW {get;set;}
	public string IDQUERY {get;set;}
	public string PROV {get;set;}
	public string USER {get;set;}
	public string USER_EXT {get;set;}
	public string CAT {get;set;}
	public string DS_UQ {get;set;}
	public string GPS {get;set;}
	public string DOVEINQ {get;set;}
	public string COSA {get;set;}
	public string DOVE_N {get;set;}
	public string TIPOD {get;set;}
	public string COSA_N {get;set;}
	public string PAGINA {get;set;}
	public string INIZIO {get;set;}
	public string NADV {get;set;}
	public string TOTADV {get;set;}
	public string NFREE {get;set;}
	/// <summary>
	/// QTA is the only numeric member; the other members are text, so comparing them orders them as
	/// strings, where "10" sorts before "9".
	/// </summary>
	public int QTA {get;set;}
	public string TP {get;set;}
	public string MIS {get;set;}
	public string MACROCATPRIO {get;set;}
	public string FL_MATCH_CATEGORIA {get;set;}
	public string FL_LINGUA {get;set;}
	public string TR {get;set;}
	public string QT {get;set;}
	public string PGNET {get;set;}
	public string BC {get;set;}
	public string shinystat_pgimpres_src {get;set;}
}

//------------------------------------------
public class Timing
{
	/// <summary>
	/// Timings are held as text, so summing or comparing them first requires parsing each value
	/// into a number.
	/// </summary>
	public string t_jsontr {get;set;}
	public string t_servs {get;set;}
	public string t_pre {get;set;}
	public string t_main {get;set;}
	public string t_post {get;set;}
	public string t_tot {get;set;}
}

public class Pagination
{
	/// <summary>
	/// Page bounds are plain ints that the class does not check, so fromRes can exceed toRes or
	/// currentPage can fall outside startPage..endPage if the data says so.
	/// </summary>
	public int numPages {get;set;}
	public int fromRes {get;set;}
	public int toRes {get;set;}
	public int startPage {get;set;}
	public int endPage {get;set;}
	public int currentPage {get;set;}
	public string lastPagePath {get;set;}
	public string nextPagePath {get;set;}
	public string prevPagePath {get;set;}
	public string firstPagePath {get;set;}
	public bool isFirstPage {get;set;}
	public Page[] pages {get;set;}
	public string rel {get;set;}
}

public class Page
{
	public int n {get;set;}
	public bool active {get;set;}
	public string l {get;set;}
}

public class Ranking
{
	/// <summary>
	/// Rilevanza, Distanza and Popolarita share the same two string members but are distinct types,
	/// so one cannot be assigned where another is expected.
	/// </summary>
	public Rilevanza rilevanza {get;set;}
	public Distanza distanza {get;set;}
	public Popolarita popolarita {get;set;}
	public string rank_sel {get;set;}
}

public class Rilevanza
{
	public string label {get;set;}
	public string query {get;set;}
}

public class Distanza
{
	public string query {get;set;}
	public string label {get;set;}
}

public class Popolarita
{
	public string query {get;set;}
	public string label {get;set;}
}

//------------------------------------------
public class Banner_Orig
{
	/// <summary>
	/// Every member is a string that may be null, so the region and province parts cannot be relied
	/// on to be present together.
	/// </summary>
	public string regione {get;set;}
	public string ds_regione {get;set;}
	public string provincia {get;set;}
	public string comune {get;set;}
	public string comune_c {get;set;}
	public string vcc {get;set;}
	public string catgeo {get;set;}
	public string catgeo2 {get;set;}
	public string keyword {get;set;}
}
}
