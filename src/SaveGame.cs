/*
 * Writes the farm game's runtime state into XML files under Application.dataPath/Data. Start
 * caches four manager singletons. SaveScene then calls SaveDataGame, which rebuilds DataGame.xml
 * from those managers' counters and arrays, and afterwards calls test, which starts the readFile
 * coroutine to read DataGame.xml back through a jar: URL into result. The other private methods
 * each walk the children of one scene GameObject and rewrite one XML file with positions, active
 * flags and component fields. The shared filePath field is reassigned by most methods before use,
 * so between calls it holds whatever path was set last.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.IO;


public class SaveGame : Singleton<SaveGame>
{
	//Bien dui SaveObjectHavoc
	
	public GameObject objecHavoc;
	//save danh sach may moc
	public GameObject machines;
	/// <summary>
	/// Parent objects set in the Inspector. Their direct children are what the matching Save method
	/// iterates, so changing this hierarchy changes the saved file.
	/// </summary>
	public GameObject fruittree;
	//luu danh sasch barn
	public GameObject barn;
	/// <summary>
	/// Each direct child becomes one trangtri element, and inactive children are included.
	/// </summary>
	public GameObject trangtri;
	/// <summary>
	/// Each direct child must carry a Dat component, and its active grandchildren a FoodPlant
	/// component, or SavePath throws a NullReferenceException.
	/// </summary>
	public GameObject path;
	/// <summary>
	/// Running index used by SaveMayMoc. It is reset to -1 at the start of every call, so the first
	/// child gets index 0.
	/// </summary>
	private int count;
	/// <summary>
	/// Text fetched by readFile. test returns this field, so it holds the outcome of the last
	/// completed read.
	/// </summary>
	public string result = string.Empty;
	/// <summary>
	/// Cached by Start. SaveDataGame reads fields from all four without null checks, so it must not
	/// run before Start.
	/// </summary>
	private BreedManager breed ;
	 private CropManager crop;
	private GameManager game;
	private BuyItemManager buy;
	/// <summary>
	/// Shared by every method that sets it. test overwrites it with a jar: URL that readFile then
	/// reads.
	/// </summary>
	public string filePath;
	/// <summary>
	/// Barn index and child index used by SaveChuong. Both are reset inside that method before they
	/// are used.
	/// </summary>
	private int countParent = 0;
	private int countChild = 0;

	/// <summary>
	/// Unity calls Start once before the first Update. The singleton lookups happen here rather
	/// than in field initialisers because Instance may not exist when this component is
	/// constructed.
	/// </summary>
	void Start ()
	{
		breed = Singleton<BreedManager>.Instance;
		crop = Singleton<CropManager>.Instance;
		game = Singleton<GameManager>.Instance;
		buy = Singleton<BuyItemManager>.Instance;
		
	}

	/// <summary>
	/// Public entry point for saving. It writes DataGame.xml only, and the final step of that write
	/// triggers the read-back through test.
	/// </summary>
	public void SaveScene ()
	{
		this.SaveDataGame ();
	}

	 public string test(string name)
	{
		// The "!/" separator is what makes WWW read an entry inside the archive rather than a
		// plain file.
		filePath = "jar:file://" + Application.dataPath + "!/assets/" +name;
		// StartCoroutine needs this MonoBehaviour to be active, and the coroutine stops if the
		// object is disabled or destroyed.
		StartCoroutine (readFile());
		return result;
	}

	/// <summary>
	/// Coroutine that fetches filePath and stores the response text in result. filePath is read
	/// when the coroutine starts, so a later write to filePath does not change the request already
	/// in flight.
	/// </summary>
	IEnumerator readFile()
	{
		// Paths built by test always contain "://", so calls from test always take the WWW branch.
		if (filePath.Contains ("://")) {
			WWW www = new WWW (filePath);
			// Yielding the WWW object suspends the coroutine until the download finishes. Reading
			// text before that point would return incomplete data.
			yield return www;
			result = www.text;
			
		} else {
			TextAsset file=new TextAsset();
			File.WriteAllText(filePath,file.text);
		}
	}
	/// <summary>
	/// Rewrites DataGame.xml in place. It loads the existing file, clears the root, appends one
	/// element per value in a fixed order, saves, and then starts the read-back. XmlDocument.Load
	/// throws if the file is missing, so this method needs the file to exist already.
	/// </summary>
	private void SaveDataGame() {
    filePath = Application.dataPath + "/Data/DataGame.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		// Setting the resolver to null stops Load from fetching external DTDs or entities that the
		// file might reference.
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(filePath);
		XmlElement root = xmlDoc.DocumentElement;
		// XmlElement.RemoveAll clears both the child nodes and the attributes of the root. Only
		// the root's name survives from the old file, so every value must be re-added below.
		root.RemoveAll ();
		XmlElement level = xmlDoc.CreateElement ("level");
		root.AppendChild (level);
		// Prepending an empty string turns the value into text through its ToString. A bool is
		// written as True or False, and an enum as its member name.
		level.InnerText = "" + game.level;
		XmlElement gold = xmlDoc.CreateElement ("gold");
		root.AppendChild (gold);
		gold.InnerText = "" + game.gold;
		
		// Element names here are the keys a loader has to look up, so they must stay exactly as
		// written, including this one, which differs from the variable name.
		XmlElement ruby = xmlDoc.CreateElement ("rubu");
		root.AppendChild (ruby);
		ruby.InnerText = "" + game.ruby;
		XmlElement experiece = xmlDoc.CreateElement ("experiece");
		root.AppendChild (experiece);
		experiece.InnerText = "" + game.experience;
		XmlElement hasexperiece = xmlDoc.CreateElement ("hasexperiece");
		root.AppendChild (hasexperiece);
		hasexperiece.InnerText = "" + game.hasExperienced;
		//Mang luu gia tri max shop chuong
		XmlElement Mchuong = xmlDoc.CreateElement ("Mchuong");
		root.AppendChild (Mchuong);
		XmlElement E1 = xmlDoc.CreateElement ("E1");
		Mchuong.AppendChild (E1);
		E1.InnerText = "" + buy.arrayMaxShopChuong [0];
		XmlElement E2 = xmlDoc.CreateElement ("E2");
		Mchuong.AppendChild (E2);
		E2.InnerText = "" + buy.arrayMaxShopChuong [1];
		XmlElement E3 = xmlDoc.CreateElement ("E3");
		Mchuong.AppendChild (E3);
		E3.InnerText = "" + buy.arrayMaxShopChuong [2];
		XmlElement E4 = xmlDoc.CreateElement ("E4");
		Mchuong.AppendChild (E4);
		E4.InnerText = "" + buy.arrayMaxShopChuong [3];
		XmlElement E5 = xmlDoc.CreateElement ("E5");
		Mchuong.AppendChild (E5);
		E5.InnerText = "" + buy.arrayMaxShopChuong [4];
		XmlElement E6 = xmlDoc.CreateElement ("E6");
		Mchuong.AppendChild (E6);
		E6.InnerText = "" + buy.arrayMaxShopChuong [5];
		XmlElement E7 = xmlDoc.CreateElement ("E7");
		Mchuong.AppendChild (E7);
		E7.InnerText = "" + buy.arrayMaxShopChuong [6];

		//Mang luu gia tri max shop animal
		XmlElement Manimal = xmlDoc.CreateElement ("Manimal");
		root.AppendChild (Manimal);
		XmlElement Ani1 = xmlDoc.CreateElement ("E1");
		Manimal.AppendChild (Ani1);
		Ani1.InnerText = "" + buy.arrayMaxShopAnimal [0];
		XmlElement Ani2 = xmlDoc.CreateElement ("E2");
		Manimal.AppendChild (Ani2);
		Ani2.InnerText = "" + buy.arrayMaxShopAnimal [1];
		XmlElement Ani3 = xmlDoc.CreateElement ("E3");
		Manimal.AppendChild (Ani3);
		Ani3.InnerText = "" + buy.arrayMaxShopAnimal [2];
		XmlElement Ani4 = xmlDoc.CreateElement ("E4");
		Manimal.AppendChild (Ani4);
		Ani4.InnerText = "" + buy.arrayMaxShopAnimal [3];
		XmlElement Ani5 = xmlDoc.CreateElement ("E5");
		Manimal.AppendChild (Ani5);
		Ani5.InnerText = "" + buy.arrayMaxShopAnimal [4];
		XmlElement Ani6 = xmlDoc.CreateElement ("E6");
		Manimal.AppendChild (Ani6);
		Ani6.InnerText = "" + buy.arrayMaxShopAnimal [5];
		XmlElement Ani7 = xmlDoc.CreateElement ("E7");
		Manimal.AppendChild (Ani7);
		Ani7.InnerText = "" + buy.arrayMaxShopAnimal [6];

		//mang luu gia tri max shop may moc
		XmlElement Mmaymoc = xmlDoc.CreateElement ("Mmaymoc");
		root.AppendChild (Mmaymoc);
		XmlElement M1 = xmlDoc.CreateElement ("E1");
		Mmaymoc.AppendChild (M1);
		M1.InnerText = "" + buy.arrayMaxShopMayMoc [0];
		XmlElement M2 = xmlDoc.CreateElement ("E2");
		Mmaymoc.AppendChild (M2);
		M2.InnerText = "" + buy.arrayMaxShopMayMoc [1];
		XmlElement M3 = xmlDoc.CreateElement ("E3");
		Mmaymoc.AppendChild (M3);
		M3.InnerText = "" + buy.arrayMaxShopMayMoc [2];
		XmlElement M4 = xmlDoc.CreateElement ("E4");
		Mmaymoc.AppendChild (M4);
		M4.InnerText = "" + buy.arrayMaxShopMayMoc [3];
		XmlElement M5 = xmlDoc.CreateElement ("E5");
		Mmaymoc.AppendChild (M5);
		M5.InnerText = "" + buy.arrayMaxShopMayMoc [4];
		XmlElement M6 = xmlDoc.CreateElement ("E6");
		Mmaymoc.AppendChild (M6);
		M6.InnerText = "" + buy.arrayMaxShopMayMoc [5];
		XmlElement M7 = xmlDoc.CreateElement ("E7");
		Mmaymoc.AppendChild (M7);
		M7.InnerText = "" + buy.arrayMaxShopMayMoc [6];


		//Mang luu gia tri number shop chuong
		XmlElement Nchuong = xmlDoc.CreateElement ("Nchuong");
		root.AppendChild (Nchuong);
		XmlElement N1 = xmlDoc.CreateElement ("E1");
		Nchuong.AppendChild (N1);
		N1.InnerText = "" + buy.arrayNumberShopChuong [0];
		XmlElement N2 = xmlDoc.CreateElement ("E2");
		Nchuong.AppendChild (N2);
		N2.InnerText = "" + buy.arrayNumberShopChuong [1];
		XmlElement N3 = xmlDoc.CreateElement ("E3");
		Nchuong.AppendChild (N3);
		N3.InnerText = "" + buy.arrayNumberShopChuong [2];
		XmlElement N4 = xmlDoc.CreateElement ("E4");
		Nchuong.AppendChild (N4);
		N4.InnerText = "" + buy.arrayNumberShopChuong [3];
		XmlElement N5 = xmlDoc.CreateElement ("E5");
		Nchuong.AppendChild (N5);
		N5.InnerText = "" + buy.arrayNumberShopChuong [4];
		XmlElement N6 = xmlDoc.CreateElement ("E6");
		Nchuong.AppendChild (N6);
		N6.InnerText = "" + buy.arrayNumberShopChuong [5];
		XmlElement N7 = xmlDoc.CreateElement ("E7");
		Nchuong.AppendChild (N7);
		N7.InnerText = "" + buy.arrayNumberShopChuong [6];

		//Mang luu gia tri number shop animal
		XmlElement Nanimal = xmlDoc.CreateElement ("Nanimal");
		root.AppendChild (Nanimal);
		XmlElement Ani11 = xmlDoc.CreateElement ("E1");
		Nanimal.AppendChild (Ani11);
		Ani11.InnerText = "" + buy.arrayNumberShopAnimal [0];
		XmlElement Ani22 = xmlDoc.CreateElement ("E2");
		Nanimal.AppendChild (Ani22);
		Ani22.InnerText = "" + buy.arrayNumberShopAnimal [1];
		XmlElement Ani33 = xmlDoc.CreateElement ("E3");
		Nanimal.AppendChild (Ani33);
		Ani33.InnerText = "" + buy.arrayNumberShopAnimal [2];
		XmlElement Ani44 = xmlDoc.CreateElement ("E4");
		Nanimal.AppendChild (Ani44);
		Ani44.InnerText = "" + buy.arrayNumberShopAnimal [3];
		XmlElement Ani55 = xmlDoc.CreateElement ("E5");
		Nanimal.AppendChild (Ani55);
		Ani55.InnerText = "" + buy.arrayNumberShopAnimal [4];
		XmlElement Ani66 = xmlDoc.CreateElement ("E6");
		Nanimal.AppendChild (Ani66);
		Ani66.InnerText = "" + buy.arrayNumberShopAnimal [5];
		XmlElement Ani77 = xmlDoc.CreateElement ("E7");
		Nanimal.AppendChild (Ani77);
		Ani77.InnerText = "" + buy.arrayNumberShopAnimal [6];

		//mang luu gia tri number shop may moc
		XmlElement Nmaymoc = xmlDoc.CreateElement ("Nmaymoc");
		root.AppendChild (Nmaymoc);
		XmlElement N11 = xmlDoc.CreateElement ("E1");
		Nmaymoc.AppendChild (N11);
		N11.InnerText = "" + buy.arrayNumberShopMayMoc [0];
		XmlElement N22 = xmlDoc.CreateElement ("E2");
		Nmaymoc.AppendChild (N22);
		N22.InnerText = "" + buy.arrayNumberShopMayMoc [1];
		XmlElement N33 = xmlDoc.CreateElement ("E3");
		Nmaymoc.AppendChild (N33);
		N33.InnerText = "" + buy.arrayNumberShopMayMoc [2];
		XmlElement N44 = xmlDoc.CreateElement ("E4");
		Nmaymoc.AppendChild (N44);
		N44.InnerText = "" + buy.arrayNumberShopMayMoc [3];
		XmlElement N55 = xmlDoc.CreateElement ("E5");
		Nmaymoc.AppendChild (N55);
		N55.InnerText = "" + buy.arrayNumberShopMayMoc [4];
		XmlElement N66 = xmlDoc.CreateElement ("E6");
		Nmaymoc.AppendChild (N66);
		N66.InnerText = "" + buy.arrayNumberShopMayMoc [5];
		XmlElement N77 = xmlDoc.CreateElement ("E7");
		Nmaymoc.AppendChild (N77);
		N77.InnerText = "" + buy.arrayNumberShopMayMoc [6];




		//save breed manager
		XmlElement suabo = xmlDoc.CreateElement ("suabo");
		root.AppendChild (suabo);
		suabo.InnerText = "" + breed.suabo;
		XmlElement trungga = xmlDoc.CreateElement ("trungga");
		root.AppendChild (trungga);
		trungga.InnerText = "" + breed.trungga;
		XmlElement thitlon = xmlDoc.CreateElement ("thitlon");
		root.AppendChild (thitlon);
		thitlon.InnerText = "" + breed.thitlon;
		XmlElement suade = xmlDoc.CreateElement ("suade");
		root.AppendChild (suade);
		suade.InnerText = "" + breed.suade;
		XmlElement thittho = xmlDoc.CreateElement ("thittho");
		root.AppendChild (thittho);
		thittho.InnerText = "" + breed.thittho;
		XmlElement longcuu = xmlDoc.CreateElement ("longcuu");
		root.AppendChild (longcuu);
		longcuu.InnerText = "" + breed.longcuu;
		XmlElement taga = xmlDoc.CreateElement ("taga");
		root.AppendChild (taga);
		taga.InnerText = "" + breed.taga;
		XmlElement tabo = xmlDoc.CreateElement ("tabo");
		root.AppendChild (tabo);
		tabo.InnerText = "" + breed.tabo;
		XmlElement talon = xmlDoc.CreateElement ("talon");
		root.AppendChild (talon);
		talon.InnerText = "" + breed.talon;
		XmlElement tade = xmlDoc.CreateElement ("tade");
		root.AppendChild (tade);
		tade.InnerText = "" + breed.tade;
		XmlElement tatho = xmlDoc.CreateElement ("tatho");
		root.AppendChild (tatho);
		tatho.InnerText = "" + breed.tatho;
		XmlElement tacuu = xmlDoc.CreateElement ("tacuu");
		root.AppendChild (tacuu);
		tacuu.InnerText = "" + breed.tacuu;
		XmlElement molasses = xmlDoc.CreateElement ("molasses");
		root.AppendChild (molasses);
		molasses.InnerText = "" + breed.molasses;
		XmlElement whitesugar = xmlDoc.CreateElement ("whitesugar");
		root.AppendChild (whitesugar);
		whitesugar.InnerText = "" + breed.whitesugar;
		XmlElement brownsugar = xmlDoc.CreateElement ("brownsugar");
		root.AppendChild (brownsugar);
		brownsugar.InnerText = "" + breed.brownsugar;
		XmlElement cream = xmlDoc.CreateElement ("cream");
		root.AppendChild (cream);
		cream.InnerText = "" + breed.cream;
		XmlElement cheese = xmlDoc.CreateElement ("cheese");
		root.AppendChild (cheese);
		cheese.InnerText = "" + breed.cheese;
		XmlElement butter = xmlDoc.CreateElement ("butter");
		root.AppendChild (butter);
		butter.InnerText = "" + breed.butter;
		XmlElement bread = xmlDoc.CreateElement ("bread");
		root.AppendChild (bread);
		bread.InnerText = "" + breed.bread;
		XmlElement wafers = xmlDoc.CreateElement ("wafers");
		root.AppendChild (wafers);
		wafers.InnerText = "" + breed.wafers;
		// The element name bicuit and the field biscuit differ, so renaming either one alone
		// breaks the match with a loader.
		XmlElement bicuit = xmlDoc.CreateElement ("bicuit");
		root.AppendChild (bicuit);
		bicuit.InnerText = "" + breed.biscuit;
		// Written as smacke from the field smack. The element name, not the field name, is what
		// lands in the file.
		XmlElement smacke = xmlDoc.CreateElement ("smacke");
		root.AppendChild (smacke);
		smacke.InnerText = "" + breed.smack;
		XmlElement beanie = xmlDoc.CreateElement ("beanie");
		root.AppendChild (beanie);
		beanie.InnerText = "" + breed.beanie;
		XmlElement sweater = xmlDoc.CreateElement ("sweater");
		root.AppendChild (sweater);
		sweater.InnerText = "" + breed.sweater;
		XmlElement cake1 = xmlDoc.CreateElement ("cake1");
		root.AppendChild (cake1);
		cake1.InnerText = "" + breed.cake1;
		XmlElement cake2 = xmlDoc.CreateElement ("cake2");
		root.AppendChild (cake2);
		cake2.InnerText = "" + breed.cake2;
		XmlElement cake3 = xmlDoc.CreateElement ("cake3");
		root.AppendChild (cake3);
		cake3.InnerText = "" + breed.cake3;
		XmlElement popcorn1 = xmlDoc.CreateElement ("popcorn1");
		root.AppendChild (popcorn1);
		popcorn1.InnerText = "" + breed.popcorn1;
		XmlElement popcorn2 = xmlDoc.CreateElement ("popcorn2");
		root.AppendChild (popcorn2);
		popcorn2.InnerText = "" + breed.popcorn2;
		XmlElement cua = xmlDoc.CreateElement ("cua");
		root.AppendChild (cua);
		cua.InnerText = "" + breed.cua;
		XmlElement riu = xmlDoc.CreateElement ("riu");
		root.AppendChild (riu);
		riu.InnerText = "" + breed.riu;
		XmlElement phaoto = xmlDoc.CreateElement ("phaoto");
		root.AppendChild (phaoto);
		phaoto.InnerText = "" + breed.phaoto;
		XmlElement xeng = xmlDoc.CreateElement ("xeng");
		root.AppendChild (xeng);
		xeng.InnerText = "" + breed.xeng;
		XmlElement vandai = xmlDoc.CreateElement ("vandai");
		root.AppendChild (vandai);
		vandai.InnerText = "" + breed.vandai;
		XmlElement bangkeo = xmlDoc.CreateElement ("bangkeo");
		root.AppendChild (bangkeo);
		bangkeo.InnerText = "" + breed.bangkeo;
		XmlElement dinhoc = xmlDoc.CreateElement ("dinhoc");
		root.AppendChild (dinhoc);
		dinhoc.InnerText = "" + breed.dinhoc;
		// Storage totals and the storage state are written after the item counts. stateStorage is
		// stored under statebreed.
		XmlElement totalstorage = xmlDoc.CreateElement ("totalstorage");
		root.AppendChild (totalstorage);
		totalstorage.InnerText = "" + breed.totalStorage;
		XmlElement totalbreed = xmlDoc.CreateElement ("totalbreed");
		root.AppendChild (totalbreed);
		totalbreed.InnerText = "" + breed.totalBreed;
		XmlElement statebreed = xmlDoc.CreateElement ("statebreed");
		root.AppendChild (statebreed);
		statebreed.InnerText = "" + breed.stateStorage;
		
		//save corp manager
		XmlElement luami = xmlDoc.CreateElement ("luami");
		root.AppendChild (luami);
		luami.InnerText = "" + crop.numberLuaMi;
		XmlElement carot = xmlDoc.CreateElement ("carot");
		root.AppendChild (carot);
		carot.InnerText = "" + crop.numberCaRot;
		XmlElement ngo = xmlDoc.CreateElement ("ngo");
		root.AppendChild (ngo);
		ngo.InnerText = "" + crop.numberNgo;
		XmlElement mia = xmlDoc.CreateElement ("mia");
		root.AppendChild (mia);
		mia.InnerText = "" + crop.numberMia;
		XmlElement dautuong = xmlDoc.CreateElement ("dautuong");
		root.AppendChild (dautuong);
		dautuong.InnerText = "" + crop.numberDauTuong;
		XmlElement oaihuong = xmlDoc.CreateElement ("oaihuong");
		root.AppendChild (oaihuong);
		oaihuong.InnerText = "" + crop.numberOaiHuong;
		XmlElement tao = xmlDoc.CreateElement ("tao");
		root.AppendChild (tao);
		tao.InnerText = "" + crop.numberTao;
		XmlElement anhdao = xmlDoc.CreateElement ("anhdao");
		root.AppendChild (anhdao);
		anhdao.InnerText = "" + crop.numberAnhDao;
		XmlElement cacao = xmlDoc.CreateElement ("cacao");
		root.AppendChild (cacao);
		cacao.InnerText = "" + crop.numberCaCao;
		XmlElement cafe = xmlDoc.CreateElement ("cafe");
		root.AppendChild (cafe);
		cafe.InnerText = "" + crop.numberCaPhe;
		XmlElement phucbon = xmlDoc.CreateElement ("phucbon");
		root.AppendChild (phucbon);
		phucbon.InnerText = "" + crop.numberPhucBon;
		// Written as mamxoi from numberManXoi. As above, the element name is the key in the file.
		XmlElement mamxoi = xmlDoc.CreateElement ("mamxoi");
		root.AppendChild (mamxoi);
		mamxoi.InnerText = "" + crop.numberManXoi;
		XmlElement bulong = xmlDoc.CreateElement ("bulong");
		root.AppendChild (bulong);
		bulong.InnerText = "" + crop.numberBulong;
		XmlElement nail = xmlDoc.CreateElement ("nail");
		root.AppendChild (nail);
		nail.InnerText = "" + crop.numberNail;
		XmlElement smallwooden = xmlDoc.CreateElement ("smallwooden");
		root.AppendChild (smallwooden);
		smallwooden.InnerText = "" + crop.numberSmallWooden;
		// numberStoreFood is saved under the name storage, and stateStoreFood under statestore.
		XmlElement storage = xmlDoc.CreateElement ("storage");
		root.AppendChild (storage);
		storage.InnerText = "" + crop.numberStoreFood;
		XmlElement statestore = xmlDoc.CreateElement ("statestore");
		root.AppendChild (statestore);
		statestore.InnerText = "" + crop.stateStoreFood;
		XmlElement totalfood = xmlDoc.CreateElement ("totalfood");
		root.AppendChild (totalfood);
		totalfood.InnerText = "" + crop.totalFood;
		// Save overwrites the file in full. Any exception before this line, for example a null
		// manager or a short array, leaves the old file untouched.
		xmlDoc.Save (filePath);
		// Runs after Save so that the coroutine requests the file name just written. Note that the
		// URL points inside the application archive, not at the Data path saved above.
		test ("DataGame.xml");

	}

	//save ObjectHavoc
	private void SaveObjectHavoc ()
	{
		// Uses a local path instead of filePath, so this method leaves the shared field unchanged.
		// Nothing is written unless ObjectHavoc.xml already exists.
		string path = Application.dataPath + "/Data/ObjectHavoc.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		if (File.Exists (path)) {
			xmlDoc.Load (path);
			XmlElement root = xmlDoc.DocumentElement;
			root.RemoveAll ();
			// Writes one State element per direct child, in hierarchy order, with no name or
			// index. A reader can only match entries to children by position, so reordering
			// children breaks old saves.
			foreach (Transform child in objecHavoc.transform) {
				XmlElement state = xmlDoc.CreateElement ("State");
				state.InnerText = "" + child.gameObject.activeSelf;
				root.AppendChild (state);
			}
			xmlDoc.Save (path);
		}
		
	}

	//save may moc
	
	
	private void SaveMayMoc ()
	{
		// count advances for every child, active or not. This lets thutu record the child's
		// position among all siblings even though only active children are saved.
		count = -1;
		// Resources.Load returns null if the asset is missing, and the cast then passes null
		// through. The next use of asset.text throws in that case.
		TextAsset asset = (TextAsset)Resources.Load ("Machines");
		filePath = Application.dataPath + "/Data/Machines.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
    // Parsing the template first gives xmlDoc content, but it is replaced by the file on disk
    // whenever that file exists. When the file is missing, nothing is written.
    xmlDoc.LoadXml(asset.text);
    if (File.Exists (filePath)) {
			
			xmlDoc.Load (filePath);
			XmlElement root = xmlDoc.DocumentElement;
			root.RemoveAll ();
			// Example: children [inactive, active, active] produce two machines elements with
			// thutu 1 and 2. The inactive child is skipped but still consumes index 0.
			foreach (Transform child in machines.transform) {
				count++;
				// Because only active children pass this check, the state element written below is
				// always True.
				if(child.gameObject.activeSelf)//neu neu = activeself
				{
					XmlElement machine = xmlDoc.CreateElement ("machines");
					XmlElement name = xmlDoc.CreateElement ("name");
					name.InnerText = "" + child.name;
					XmlElement state = xmlDoc.CreateElement ("state");
					state.InnerText = "" + child.gameObject.activeSelf;
					XmlElement thutu= xmlDoc.CreateElement("thutu");
					thutu.InnerText=""+count;
					XmlElement position = xmlDoc.CreateElement ("position");
					XmlElement x = xmlDoc.CreateElement ("x");
					// Only x and y of localPosition are saved, relative to the machines parent. z
					// is not stored.
					x.InnerText = "" + child.transform.localPosition.x;
					XmlElement y = xmlDoc.CreateElement ("y");
					y.InnerText = "" + child.transform.localPosition.y;
					position.AppendChild (x);
					position.AppendChild (y);
					XmlElement numberstart = xmlDoc.CreateElement ("numberstart");
					// GetComponent is called again for each field. Every active child must have a
					// Machines component or this throws.
					numberstart.InnerText = "" + child.gameObject.GetComponent<Machines> ().numberOStart;
					XmlElement isState = xmlDoc.CreateElement ("sanimation");
					isState.InnerText = "" + child.gameObject.GetComponent<Machines> ().isState;
					XmlElement timestart = xmlDoc.CreateElement ("timestart");
					timestart.InnerText = "" + child.gameObject.GetComponent<Machines> ().timeStart;
					XmlElement process = xmlDoc.CreateElement ("process");
					process.InnerText = "" + child.gameObject.GetComponent<Machines> ().prossed;
					XmlElement countNode = xmlDoc.CreateElement ("count");
					countNode.InnerText = "" + child.gameObject.GetComponent<Machines> ().count;
					XmlElement foodname = xmlDoc.CreateElement ("foodname");
					XmlElement nfood1 = xmlDoc.CreateElement ("nfood1");
					// processFodd, completedFood and timeFood are each read at indexes 0 to 4. All
					// three must have at least five entries.
					nfood1.InnerText = "" + child.gameObject.GetComponent<Machines> ().processFodd [0];
					XmlElement nfood2 = xmlDoc.CreateElement ("nfood2");
					nfood2.InnerText = "" + child.gameObject.GetComponent<Machines> ().processFodd [1];
					XmlElement nfood3 = xmlDoc.CreateElement ("nfood3");
					nfood3.InnerText = "" + child.gameObject.GetComponent<Machines> ().processFodd [2];
					XmlElement nfood4 = xmlDoc.CreateElement ("nfood4");
					nfood4.InnerText = "" + child.gameObject.GetComponent<Machines> ().processFodd [3];
					XmlElement nfood5 = xmlDoc.CreateElement ("nfood5");
					nfood5.InnerText = "" + child.gameObject.GetComponent<Machines> ().processFodd [4];
					foodname.AppendChild (nfood1);
					foodname.AppendChild (nfood2);
					foodname.AppendChild (nfood3);
					foodname.AppendChild (nfood4);
					foodname.AppendChild (nfood5);
					XmlElement foodcomplete = xmlDoc.CreateElement ("foodcomplete");

					XmlElement ctime1 = xmlDoc.CreateElement ("ctime1");
					ctime1.InnerText = "" + child.gameObject.GetComponent<Machines> ().completedFood [0];
					XmlElement ctime2 = xmlDoc.CreateElement ("ctime2");
					ctime2.InnerText = "" + child.gameObject.GetComponent<Machines> ().completedFood [1];
					XmlElement ctime3 = xmlDoc.CreateElement ("ctime3");
					ctime3.InnerText = "" + child.gameObject.GetComponent<Machines> ().completedFood [2];
					XmlElement ctime4 = xmlDoc.CreateElement ("ctime4");
					ctime4.InnerText = "" + child.gameObject.GetComponent<Machines> ().completedFood [3];
					XmlElement ctime5 = xmlDoc.CreateElement ("ctime5");
					ctime5.InnerText = "" + child.gameObject.GetComponent<Machines> ().completedFood [4];
					foodcomplete.AppendChild (ctime1);
					foodcomplete.AppendChild (ctime2);
					foodcomplete.AppendChild (ctime3);
					foodcomplete.AppendChild (ctime4);
					foodcomplete.AppendChild (ctime5);
					XmlElement timemake = xmlDoc.CreateElement ("timemake");
					XmlElement mtime1 = xmlDoc.CreateElement ("mtime1");
					mtime1.InnerText = "" + child.gameObject.GetComponent<Machines> ().timeFood [0];
					XmlElement mtime2 = xmlDoc.CreateElement ("mtime2");
					mtime2.InnerText = "" + child.gameObject.GetComponent<Machines> ().timeFood [1];
					XmlElement mtime3 = xmlDoc.CreateElement ("mtime3");
					mtime3.InnerText = "" + child.gameObject.GetComponent<Machines> ().timeFood [2];
					XmlElement mtime4 = xmlDoc.CreateElement ("mtime4");
					mtime4.InnerText = "" + child.gameObject.GetComponent<Machines> ().timeFood [3];
					XmlElement mtime5 = xmlDoc.CreateElement ("mtime5");
					mtime5.InnerText = "" + child.gameObject.GetComponent<Machines> ().timeFood [4];
					timemake.AppendChild (mtime1);
					timemake.AppendChild (mtime2);
					timemake.AppendChild (mtime3);
					timemake.AppendChild (mtime4);
					timemake.AppendChild (mtime5);
					// Child order inside each machines element is fixed here: name, state, thutu,
					// position, then the timing fields and the three five-entry groups.
					machine.AppendChild (name);
					machine.AppendChild (state);
					machine.AppendChild (thutu);
					machine.AppendChild (position);
					machine.AppendChild (numberstart);
					machine.AppendChild (isState);
					machine.AppendChild (timestart);
					machine.AppendChild (process);
					machine.AppendChild (countNode);
					machine.AppendChild (foodname);
					machine.AppendChild (foodcomplete);
					machine.AppendChild (timemake);
					root.AppendChild (machine);
				}
			}
			xmlDoc.Save (filePath);
		}
	}

	
	//save fruit tree
	
	private void SaveFruitTree ()
	{
		// Same template-then-file loading as SaveMayMoc. The file is rewritten only if it already
		// exists.
		TextAsset asset = (TextAsset)Resources.Load ("FruitTree");
		filePath = Application.dataPath + "/Data/FruitTree.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
    xmlDoc.LoadXml(asset.text);
    if (File.Exists (filePath)) {
			
			xmlDoc.Load (filePath);
			XmlElement root = xmlDoc.DocumentElement;
			root.RemoveAll ();//cho phep xoa she cu trc khi luu mowis
			
			// Inside the loop body, fruittree names the new XML element. The loop source is still
			// the fruittree field. Every child is saved, inactive ones included, with activeSelf
			// recorded in state.
			foreach (Transform child in fruittree.transform) {
				XmlElement fruittree = xmlDoc.CreateElement ("fruittree");
				XmlElement position = xmlDoc.CreateElement ("position");
				XmlElement x = xmlDoc.CreateElement ("x");
				x.InnerText = "" + child.gameObject.transform.localPosition.x;
				XmlElement y = xmlDoc.CreateElement ("y");
				y.InnerText = "" + child.gameObject.transform.localPosition.y;				
				position.AppendChild (x);
				position.AppendChild (y);			
				XmlElement state = xmlDoc.CreateElement ("state");
				state.InnerText = "" + child.gameObject.activeSelf;
				XmlElement timeStart = xmlDoc.CreateElement ("timeStart");
				// Each child, whether active or not, needs a FruitTrees component.
				timeStart.InnerText = "" + child.gameObject.GetComponent<FruitTrees> ().timeStart;

				fruittree.AppendChild (position);
				fruittree.AppendChild (state);
				fruittree.AppendChild (timeStart);
				root.AppendChild (fruittree);
			}
			
			xmlDoc.Save (filePath);

		}
	}
	
	//save barn
	
	private void SaveChuong ()
	{
		// countParent starts at -1, so barns are numbered from 0 in hierarchy order. Inactive barns
		// are counted and saved too.
		countParent = -1;
		// Loads the template, then replaces it with Barn.xml if that file exists. Without the
		// file, nothing is saved.
		TextAsset asset = (TextAsset)Resources.Load ("Barn");
		filePath = Application.dataPath + "/Data/Barn.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
    xmlDoc.LoadXml(asset.text);
    if (File.Exists (filePath)) {
			
			xmlDoc.Load (filePath);
			XmlElement root = xmlDoc.DocumentElement;
			root.RemoveAll ();//cho phep xoa she cu trc khi luu mowis
			
			// Every direct child of barn is saved and must carry a Barns component. Its activeSelf
			// is stored separately in enable.
			foreach (Transform child in barn.transform) {
				countParent++;
				// countChild is reset for each barn and counts every child of it, not only those
				// tagged Animal. poschild is therefore the animal's sibling index inside its barn.
				// Example: children [fence, Animal, Animal] give poschild 1 and 2.
				countChild = -1;
					XmlElement Barn = xmlDoc.CreateElement ("barn");
					XmlElement position = xmlDoc.CreateElement ("positionB");
					XmlElement x = xmlDoc.CreateElement ("x");
					x.InnerText = "" + child.gameObject.transform.localPosition.x;
					XmlElement y = xmlDoc.CreateElement ("y");
					y.InnerText = "" + child.gameObject.transform.localPosition.y;
					position.AppendChild (x);
					position.AppendChild (y);
					XmlElement state = xmlDoc.CreateElement ("state");
					state.InnerText = "" + child.gameObject.GetComponent<Barns> ().isState;
					XmlElement enable = xmlDoc.CreateElement ("enable");
					enable.InnerText = "" + child.gameObject.activeSelf;
					// Holds one animal element per Animal-tagged child of this barn. It stays
					// empty when the barn has none.
					XmlElement childAnimal = xmlDoc.CreateElement ("childAnimal");
					//kiem tra animal chong
				
					foreach (Transform bArr in child) {
						countChild++;
					
						// The tag comparison is exact and case sensitive. Children with any other
						// tag are skipped, though they still advance countChild.
						if (bArr.gameObject.tag == "Animal") {
							// posparent and poschild together locate the animal in the hierarchy.
							// Example: the second barn's third child is saved as posparent 1,
							// poschild 2.
							XmlElement animal = xmlDoc.CreateElement("animal");
							XmlElement enableA = xmlDoc.CreateElement("enableA");
							enableA.InnerText = "" + bArr.gameObject.activeSelf;
							XmlElement xA = xmlDoc.CreateElement("xA");
							xA.InnerText =""+ bArr.gameObject.transform.localPosition.x;
							XmlElement yA = xmlDoc.CreateElement("yA");
							yA.InnerText = ""+ bArr.gameObject.transform.localPosition.y;
							XmlElement posparent = xmlDoc.CreateElement("posparent");
							posparent.InnerText = ""+ countParent;
							XmlElement poschild = xmlDoc.CreateElement("poschild");
							poschild.InnerText = ""+ countChild;
							XmlElement enumstate = xmlDoc.CreateElement("enumstate");
							// Each Animal-tagged child needs an Animals component.
							enumstate.InnerText = ""+ bArr.gameObject.GetComponent<Animals>().stateEnum;
							XmlElement timestart = xmlDoc.CreateElement("timestart");
							timestart.InnerText = "" + bArr.gameObject.GetComponent<Animals>().timeStart;
							XmlElement totaltime = xmlDoc.CreateElement("totaltime");
							totaltime.InnerText = "" + bArr. gameObject.GetComponent<Animals>().totalTime;
							animal.AppendChild(xA);
							animal.AppendChild(yA);
							animal.AppendChild(enableA);
							animal.AppendChild(posparent);
							animal.AppendChild(poschild);
							animal.AppendChild(enumstate);
							animal.AppendChild(timestart);
							animal.AppendChild(totaltime);
							childAnimal.AppendChild(animal);
						}
					
					
					}
					// childAnimal is appended before positionB, so animals come first inside each
					// barn element.
					Barn.AppendChild (childAnimal);
					Barn.AppendChild (position);
					Barn.AppendChild (state);
					Barn.AppendChild (enable);
					root.AppendChild (Barn);
				
			}
			xmlDoc.Save (filePath);
		}
	}
	
	//save tranh trang tri
	
	private void SaveTrangTri ()
	{
		// Loads the template, then replaces it with TrangTri.xml when that file exists.
		TextAsset asset = (TextAsset)Resources.Load ("TrangTri");
		filePath = Application.dataPath + "/Data/TrangTri.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
    xmlDoc.LoadXml(asset.text);
    if (File.Exists (filePath)) {
			
			xmlDoc.Load (filePath);
			XmlElement root = xmlDoc.DocumentElement;
			root.RemoveAll ();//cho phep xoa she cu trc khi luu mowis
			
			// Every child is saved, with position first and activeSelf as state.
			foreach (Transform child in trangtri.transform) {
				XmlElement tranhtrangtri = xmlDoc.CreateElement ("trangtri");
				XmlElement position = xmlDoc.CreateElement ("position");
				XmlElement x = xmlDoc.CreateElement ("x");
				x.InnerText = "" + child.gameObject.transform.localPosition.x;
				XmlElement y = xmlDoc.CreateElement ("y");
				y.InnerText = "" + child.gameObject.transform.localPosition.y;
				XmlElement state = xmlDoc.CreateElement ("state");
				state.InnerText = "" + child.gameObject.activeSelf;
				position.AppendChild (x);
				position.AppendChild (y);
				tranhtrangtri.AppendChild (position);
				tranhtrangtri.AppendChild (state);
				
				root.AppendChild (tranhtrangtri);
			}
			
		}
		// This Save sits outside the File.Exists check. When the file is missing, the parsed
		// Resources template is written to filePath unchanged.
		xmlDoc.Save (filePath);
	}
	
	//save duong di
	
	private void SavePath ()
	{
		
		// Same loading pattern as the other child-walking methods. Path.xml is rewritten only if
		// it already exists.
		TextAsset asset = (TextAsset)Resources.Load ("Path");
		filePath = Application.dataPath + "/Data/Path.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
    xmlDoc.LoadXml(asset.text);
    if (File.Exists (filePath)) {
			
			xmlDoc.Load (filePath);
			XmlElement root = xmlDoc.DocumentElement;
			root.RemoveAll ();//cho phep xoa she cu trc khi luu mowis
			
			foreach (Transform child in path.transform) {
				XmlElement Path = xmlDoc.CreateElement ("path");
				XmlElement position = xmlDoc.CreateElement ("position");
				XmlElement x = xmlDoc.CreateElement ("x");
				x.InnerText = "" + child.gameObject.transform.localPosition.x;
				XmlElement y = xmlDoc.CreateElement ("y");
				y.InnerText = "" + child.gameObject.transform.localPosition.y;
				XmlElement enable = xmlDoc.CreateElement ("enable");
				enable.InnerText = "" + child.gameObject.activeSelf;
				XmlElement state = xmlDoc.CreateElement ("state");
				// state and statetree come from the child's Dat component.
				state.InnerText = "" + child.gameObject.GetComponent<Dat> ().state;
				XmlElement statetree = xmlDoc.CreateElement ("statetree");
				statetree.InnerText = "" + child.transform.GetComponent<Dat> ().statePlant;
				//save didm
				XmlElement namechild = xmlDoc.CreateElement ("namechild");
				XmlElement timestart = xmlDoc.CreateElement ("timestart");
				// If several grandchildren are active, each one overwrites the previous values, so
				// the last active one in hierarchy order is what gets saved.
				foreach (Transform child2 in child.transform) {
					if (child2.gameObject.activeSelf) {
						namechild.InnerText = "" + child2.gameObject.name;
						timestart.InnerText = ""+child2.gameObject.GetComponent<FoodPlant>().timeStart;
					}
					
				}
				
				position.AppendChild (x);
				position.AppendChild (y);
				// Element order per path entry: position, state, enable, statetree, namechild,
				// timestart.
				Path.AppendChild (position);
				Path.AppendChild (state);
				Path.AppendChild (enable);
				Path.AppendChild (statetree);
				Path.AppendChild (namechild);
				Path.AppendChild(timestart);
				root.AppendChild (Path);
			}
			// Save runs only inside the existence check, unlike SaveTrangTri.
			xmlDoc.Save (filePath);
		}
	}
	
    
}
