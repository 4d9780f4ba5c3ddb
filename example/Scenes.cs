// The game's scenes, built in code as the Unity scenes hold them: every object the components
// reference, named uniquely, with the events wired. Blank placeholders stand for the art.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Example
{
	/// <summary>
	/// Each builder runs every time its scene loads, so each load creates fresh objects. Engine
	/// wakes behaviours only after the builder returns, so the fields set here may be filled in any
	/// order before any Awake or Start runs.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// The index into CarNames is the car number used by the menu, the garage and the levels
		/// alike. CarController also keys saved damage by the name, as "HS_" + name.
		/// </summary>
		public static readonly string[] CarNames = { "Sedan", "Hatchback", "Spor" };
		/// <summary>
		/// The prices run parallel to CarNames: car 0 costs 0, car 1 costs 1500 and car 2 costs
		/// 3000.
		/// </summary>
		static readonly int[] prices = { 0, 1500, 3000 };

		public static void Register()
		{
			// The order of registration gives the build indices that Engine.SceneAt returns: Menu
			// is 0, Garaj 1, ogretici 2, Kadikoy 3, Uskudar 4, the two _Serbest scenes 5 and 6,
			// and Kaybettin 7.
			Engine.AddScene("Menu", Menu);
			Engine.AddScene("Garaj", Garage);
			Engine.AddScene("ogretici", Tutorial);
			// Both cities build the same level objects. Only the scene name, which Engine keeps in
			// sceneName, and the free-mode flag tell the levels apart.
			Engine.AddScene("Kadikoy", () => Level(false));
			Engine.AddScene("Uskudar", () => Level(false));
			Engine.AddScene("Kadikoy_Serbest", () => Level(true));
			Engine.AddScene("Uskudar_Serbest", () => Level(true));
			// The lose scene is a single Text with no parent and no camera; the local method Text
			// is called, not the component type.
			Engine.AddScene("Kaybettin", () => Text("kaybettin_yazisi", null, "Kaybettin"));
		}

		/// <summary>
		/// A null parent makes the object a root. With active false, the object is created
		/// inactive, so Show skips it and its behaviours are not woken when the scene loads.
		/// </summary>
		static GameObject Obj(string name, GameObject parent = null, bool active = true)
		{
			GameObject o = new GameObject(name);
			o.transform.SetParent(parent?.transform);
			o.SetActive(active);
			return o;
		}

		/// <summary>
		/// Each call creates a new object for its component, so every widget sits on its own named
		/// object.
		/// </summary>
		static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
		{
			return Obj(name, parent, active).AddComponent<T>();
		}

		static Text Text(string name, GameObject parent, string text = "", bool active = true)
		{
			Text t = Add<Text>(name, parent, active);
			t.text = text;
			return t;
		}

		/// <summary>
		/// Listeners are added in argument order, so a Go transition runs before the ignoreR call
		/// listed after it. Passing no calls leaves a button with no listener, as tamir_et has.
		/// </summary>
		static Button Button(string name, GameObject parent, params UnityAction[] calls)
		{
			Button b = Add<Button>(name, parent);
			foreach (UnityAction call in calls) b.onClick.AddListener(call);
			return b;
		}

		/// <summary>
		/// This moves the object itself to local (x, 0, z), so a child's offset is relative to its
		/// parent. Trigger circles only report overlaps; solid ones collide.
		/// </summary>
		static Collider Circle(GameObject o, float radius, bool trigger, float x = 0, float z = 0)
		{
			o.transform.localPosition = new Vector3(x, 0, z);
			Collider c = o.AddComponent<Collider>();
			c.radius = radius;
			c.isTrigger = trigger;
			return c;
		}

		/// <summary>
		/// Tonemapping and BloomOptimized start disabled, so Show prints "effects off" for the
		/// camera until something enables Tonemapping.
		/// </summary>
		static Camera Camera(string name)
		{
			GameObject o = Obj(name);
			o.AddComponent<Tonemapping>().enabled = false;
			o.AddComponent<BloomOptimized>().enabled = false;
			o.AddComponent<gorsel_efektler>();
			return o.AddComponent<Camera>();
		}

		static void Menu()
		{
			Camera camera = Camera("MenuKamera");
			GameObject turntable = Obj("Dondurucu");
			// The menu cars are made children of the turntable below, so anything that turns it
			// turns all three.
			camera.gameObject.AddComponent<swipe>().targetItem = turntable;
			GameObject[] cars = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				cars[i] = Obj("menu_araba_" + i, turntable);
				menu_araci car = cars[i].AddComponent<menu_araci>();
				car.araba_numarasi = i;
				car.araba_adi = CarNames[i];
				car.body = cars[i].AddComponent<MeshRenderer>();
				Circle(cars[i], 1, false);
			}
			ignoreRaycasting ignore = turntable.AddComponent<ignoreRaycasting>();
			// ignoreRaycasting gets the same three-car array that the loop filled.
			ignore.ignoringObject = cars;

			GameObject root = Obj("Menu");
			anaMenu menu = root.AddComponent<anaMenu>();
			menu.anim = root.AddComponent<Animator>();
			root.AddComponent<geri_tus_menu>().menu_script = menu;
			reklamlar ads = root.AddComponent<reklamlar>();
			Purchaser purchaser = root.AddComponent<Purchaser>();
			purchaser.reklam_yonetimi = ads;
			// Go returns a listener that clears one Animator bool and then sets another. For
			// example, Go("acildiMi", "ayarlarAktif") sets acildiMi to false and ayarlarAktif to
			// true. Show lists the bools that are true in braces, which shows the current menu
			// state.
			UnityAction Go(string from, string to) => () => { menu.animBoolFalse(from); menu.animBoolTrue(to); };

			GameObject main = menu.obj_anaMenu = Obj("AnaMenu", root);
			// Each button that leaves the main menu also calls ignoreR(true), and each back button
			// that returns to acildiMi calls ignoreR(false).
			Button("oyna", main, Go("acildiMi", "baslangic_karar"), () => ignore.ignoreR(true));
			Button("ayarlar", main, Go("acildiMi", "ayarlarAktif"), () => ignore.ignoreR(true));
			Button("selnobex", main, Go("acildiMi", "selnoBex"), () => ignore.ignoreR(true));
			Button("garaj", main, () => menu.StartCoroutine("Garaj"));
			Button("web", main, () => menu.URLgoster("https://www.example.com"));
			Button("cikis", main, menu.AppQ);
			Button("reklam_kaldir", main, purchaser.BuyNonConsumable).gameObject.AddComponent<satinal_interact>();
			Button("satin_alimlari_geri_yukle", main, purchaser.RestorePurchases);
			menu.obj_panel = Obj("Panel", root);

			// Only the main menu and the shared panels start active; each sub-menu is built
			// inactive.
			GameObject decision = menu.obj_baslangicKarar = Obj("BaslangicKarar", root, false);
			Button("hikaye", decision, Go("baslangic_karar", "seviye_secim"));
			Button("serbest", decision, Go("baslangic_karar", "seviye_secim_serbest"));
			Button("geri_karar", decision, Go("baslangic_karar", "acildiMi"), () => ignore.ignoreR(false));

			GameObject loading = Obj("Yukleniyor", root);
			GameObject uskudar = Obj("arkaplan_uskudar", loading, false), kadikoy = Obj("arkaplan_kadikoy", loading, false);
			GameObject loadingText = Obj("yukleniyor_yazisi", loading, false), border = Obj("yesil_border", loading, false);
			// Every level button captures the same four loading-screen objects, so the story
			// buttons and the free buttons all share one loading screen.
			seviyeSecimi LevelButton(string name, GameObject parent, int level, string scene, bool free)
			{
				Button b = Button(name, parent);
				seviyeSecimi s = b.gameObject.AddComponent<seviyeSecimi>();
				s.seviye_numarasi = level;
				s.seviye_adi = scene;
				s.serbestMod = free;
				s.arkaplan_uskudar = uskudar;
				s.arkaplan_kadikoy = kadikoy;
				s.text_loading = loadingText;
				s.yesil_border = border;
				// The button is built with no calls, so seviye_yukle is its only listener.
				b.onClick.AddListener(s.seviye_yukle);
				return s;
			}

			GameObject select = menu.obj_seviyeSecimi = Obj("SeviyeSecimi", root, false);
			seviyeSecim_oklar arrows = select.AddComponent<seviyeSecim_oklar>();
			arrows.ok_geri = Button("ok_geri", select, () => arrows.buton_tiklama(false)).gameObject;
			arrows.ok_geri.SetActive(false);
			arrows.ok_ileri = Button("ok_ileri", select, () => arrows.buton_tiklama(true)).gameObject;
			arrows.seviye_panelleri = new GameObject[5];
			for (int p = 0; p < 5; p++)
			{
				GameObject panel = arrows.seviye_panelleri[p] = Obj("seviye_paneli_" + (p + 1), select, false);
				// Panel p holds levels p*10+1 to p*10+10: panel 0 holds 1 to 10 and panel 4 holds
				// 41 to 50. That makes 50 levels, one for each harita_ map built in Level.
				for (int level = p * 10 + 1; level <= p * 10 + 10; level++)
				{
					// Odd levels load Kadikoy and even levels load Uskudar, so level 7 loads
					// Kadikoy and level 8 loads Uskudar.
					seviyeSecimi s = LevelButton("seviye_" + level, panel, level, level % 2 == 1 ? "Kadikoy" : "Uskudar", false);
					Text("seviye_" + level + "_yazi", s.gameObject);
					s.yildizlar = new GameObject[3];
					// Star objects are numbered from 1 and start inactive; the third star of level
					// 12 is "seviye_12_yildiz_3".
					for (int star = 0; star < 3; star++) s.yildizlar[star] = Obj("seviye_" + level + "_yildiz_" + (star + 1), s.gameObject, false);
				}
			}
			Button("geri_secim", select, Go("seviye_secim", "baslangic_karar"));

			GameObject free = menu.obj_serbestSecim = Obj("SerbestSecim", root, false);
			// Both free-drive buttons pass level 0 and set serbestMod.
			LevelButton("serbest_kadikoy", free, 0, "Kadikoy", true);
			LevelButton("serbest_uskudar", free, 0, "Uskudar", true);
			Button("geri_serbest", free, Go("seviye_secim_serbest", "baslangic_karar"));

			GameObject credits = menu.obj_selnoBex = Obj("SelnoBex", root, false);
			Button("geri_selnobex", credits, Go("selnoBex", "acildiMi"), () => ignore.ignoreR(false));

			GameObject settings = menu.obj_ayarlar = Obj("Ayarlar", root, false);
			Button("genel", settings, Go("ayarlarAktif", "ayarlar_genel"));
			Button("grafik", settings, Go("ayarlarAktif", "ayarlar_grafik"));
			Button("kontroller", settings, Go("ayarlarAktif", "ayarlar_kontroller"));
			Button("kamera", settings, Go("ayarlarAktif", "ayarlar_kamera"));
			Button("geri_ayarlar", settings, Go("ayarlarAktif", "acildiMi"), () => ignore.ignoreR(false));

			GameObject general = menu.obj_ayarlar_genel = Obj("AyarlarGenel", root, false);
			Slider volume = Add<Slider>("ses_slider", general);
			ses_slider sound = volume.gameObject.AddComponent<ses_slider>();
			sound.rakam = Text("ses_rakam", general);
			// The slider's new value is dropped; ses_guncelle is called with no argument.
			volume.onValueChanged.AddListener(v => sound.ses_guncelle());
			Button("geri_genel", general, Go("ayarlar_genel", "ayarlarAktif"));

			GameObject graphics = menu.obj_ayarlar_grafik = Obj("AyarlarGrafik", root, false);
			ayarlar_grafik quality = graphics.AddComponent<ayarlar_grafik>();
			ToggleGroup qualityGroup = graphics.AddComponent<ToggleGroup>();
			Toggle[] levels = new Toggle[4];
			string[] levelNames = { "kotu", "orta", "iyi", "cokiyi" };
			for (int i = 0; i < 4; i++)
			{
				// n copies i on each pass, so each lambda keeps its own index. A lambda capturing
				// i directly would see 4 once the loop ended. The toggle "iyi" therefore calls
				// grafik_ayarla(2).
				int n = i;
				levels[i] = Add<Toggle>(levelNames[i], graphics);
				levels[i].group = qualityGroup;
				levels[i].onValueChanged.AddListener(v => quality.grafik_ayarla(n));
				// The camera is captured from the start of Menu, and its gorsel_efektler component
				// is looked up only when the toggle fires.
				levels[i].onValueChanged.AddListener(v => camera.GetComponent<gorsel_efektler>().efektler());
			}
			quality.kotu = levels[0]; quality.orta = levels[1]; quality.iyi = levels[2]; quality.cokiyi = levels[3];
			Button("geri_grafik", graphics, Go("ayarlar_grafik", "ayarlarAktif"));

			GameObject controls = menu.obj_ayarlar_kontroller = Obj("AyarlarKontroller", root, false);
			ayarlar_kontroller control = controls.AddComponent<ayarlar_kontroller>();
			ToggleGroup controlGroup = controls.AddComponent<ToggleGroup>();
			Toggle[] types = new Toggle[3];
			string[] typeNames = { "direksiyon", "egim", "buton" };
			for (int i = 0; i < 3; i++)
			{
				int n = i;
				types[i] = Add<Toggle>(typeNames[i], controls);
				types[i].group = controlGroup;
				// The indices follow typeNames: direksiyon gives 0, egim gives 1 and buton gives
				// 2.
				types[i].onValueChanged.AddListener(v => control.kontrol_yontemi(n));
			}
			control.direksiyon = types[0]; control.egim = types[1]; control.buton = types[2];
			Button("geri_kontroller", controls, Go("ayarlar_kontroller", "ayarlarAktif"));

			GameObject cameraSettings = menu.obj_ayarlar_kamera = Obj("AyarlarKamera", root, false);
			Slider height = Add<Slider>("kamera_yukseklik", cameraSettings);
			kamera_yukseklik heightSetting = height.gameObject.AddComponent<kamera_yukseklik>();
			heightSetting.rakam_yukseklik = Text("yukseklik_rakam", cameraSettings);
			height.onValueChanged.AddListener(v => heightSetting.yukseklik_guncelle());
			Slider distance = Add<Slider>("kamera_uzaklik", cameraSettings);
			kamera_uzaklik distanceSetting = distance.gameObject.AddComponent<kamera_uzaklik>();
			distanceSetting.rakam_uzaklik = Text("uzaklik_rakam", cameraSettings);
			distance.onValueChanged.AddListener(v => distanceSetting.yukseklik_guncelle());
			Button("geri_kamera", cameraSettings, Go("ayarlar_kamera", "ayarlarAktif"));
		}

		static void Garage()
		{
			GameObject root = Obj("GarajYoneticisi");
			root.AddComponent<Animator>();
			// The garage panels and its back-key handler share this single root object.
			garajYoneticisi garage = root.AddComponent<garajYoneticisi>();
			garage.reklam_yonetimi = root.AddComponent<reklamlar>();
			geri_tus_garaj back = root.AddComponent<geri_tus_garaj>();
			back.garaj_script = garage;

			GameObject changer = Obj("Arabalar");
			// geri_tus_garaj and the local variable cars refer to the same arabaDegistirme.
			arabaDegistirme cars = back.arabadegistirme_script = changer.AddComponent<arabaDegistirme>();
			cars.anim = changer.AddComponent<Animator>();
			cars.arabalar = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				// Each garage car is its own child of "Arabalar", and its price comes from the
				// matching entry in prices.
				arabaKontrolu car = Add<arabaKontrolu>("garaj_araba_" + i, changer);
				car.i_arabaFiyati = prices[i];
				car.araba_adi = CarNames[i];
				car.body = car.gameObject.AddComponent<MeshRenderer>();
				cars.arabalar[i] = car.gameObject;
			}
			changer.AddComponent<MyGPGS>();
			satinAl buy = changer.AddComponent<satinAl>();

			GameObject main = garage.obj_Garaj = Obj("Garaj", root);
			Button("onceki", main, () => cars.araba_degistir(false));
			Button("sonraki", main, () => cars.araba_degistir(true));
			// This message goes by name to the behaviours on "Arabalar" (arabaDegistirme, MyGPGS,
			// satinAl), so whichever of them defines arabayiAl handles it. The "kullan" button
			// below works the same way.
			buy.g_satinAl = Button("satin_al", main, () => changer.SendMessage("arabayiAl")).gameObject;
			buy.g_araba_fiyati = Text("araba_fiyati", main).gameObject;
			buy.g_kullan = Button("kullan", main, () => changer.SendMessage("kullan")).gameObject;
			buy.g_modifiye = Button("modifiye", main, () => garage.animBoolDegistir("modifiye")).gameObject;
			buy.g_tamir_et_butonu = Button("tamir_et", main).gameObject;
			Button("cikis", main, garage.cikisFonk);
			GameObject confirm = buy.obj_SatinalOnay = Obj("satinal_onay", root, false);
			// satinAlOnay runs first, and then the confirmation panel hides itself.
			Button("onayla", confirm, buy.satinAlOnay, () => confirm.SetActive(false));
			Button("vazgec", confirm, () => confirm.SetActive(false));
			GameObject refuse = buy.obj_SatinalRed = Obj("satinal_red", root, false);
			Button("tamam", refuse, () => refuse.SetActive(false));

			GameObject modify = garage.obj_Modifiye = Obj("Modifiye", root, false);
			Button("renk", modify, () => garage.animBoolDegistir("renk"));
			Button("zirh", modify, () => garage.animBoolDegistir("zirh"));
			Button("geri_modifiye", modify, () => garage.animBoolDegistir("garaj"));
			GameObject colour = garage.obj_Renk = Obj("Renk", root, false);
			back.renkal_onaypenceresi = Obj("renkal_onay", colour, false);
			back.arkaplan = Obj("renk_arkaplan", colour, false);
			// Going back from the colour panel runs the animator transition first and then
			// RenkKapatButon.
			Button("geri_renk", colour, () => garage.animBoolDegistir("modifiye"), cars.RenkKapatButon);
			GameObject armour = garage.obj_Zirh = Obj("Zirh", root, false);
			Button("geri_zirh", armour, () => garage.animBoolDegistir("modifiye"));
			// SiyahEkran is the only garage panel besides Garaj that starts active.
			garage.obj_SiyahEkran = Obj("SiyahEkran", root);
		}

		// The cars at the origin facing +z; only the one saved in "MEVCUT" stays.
		static CarController[] Cars(GameObject camera)
		{
			CarController[] cars = new CarController[3];
			for (int i = 0; i < 3; i++)
			{
				GameObject o = Obj("araba_" + i);
				o.layer = 8;
				Circle(o, 1, false);
				aktifAracKontrolu active = o.AddComponent<aktifAracKontrolu>();
				active.araba_numarasi = i;
				// Each car gets its own follow point as a child, so the point moves with that car.
				active.FallowCam = Obj("takip_noktasi_" + i, o);
				cars[i] = o.AddComponent<CarController>();
				cars[i].arabaAdi = CarNames[i];
				// EnterExitCar sits on a child of the car so that its GetComponentInParent call
				// finds this car's CarController.
				Add<EnterExitCar>("surucu_" + i, o);
			}
			// One EnterExitCamera follows whichever object is tagged "Player".
			camera.AddComponent<EnterExitCamera>();
			return cars;
		}

		static void Tutorial()
		{
			// The tutorial never sets oyun_sonu or carpma_script on the cars. CarController checks
			// both for null, so crashes there only add saved damage.
			Cars(Camera("Kamera").gameObject);
			ipuclari tips = Add<ipuclari>("Ipuclari");
			tips.aktif_objeler = Obj("ipucu_paneli", tips.gameObject, false);
			tips.text_ipucu = Text("ipucu_yazisi", tips.aktif_objeler);
			ogretici end = Add<ogretici>("Ogretici");
			// The tutorial's end trigger lies 30 units ahead of the cars, which start at the
			// origin facing +z.
			Circle(end.gameObject, 2, true, 0, 30);
			end.ipucu_script = tips;
			end.ipucu = tips.aktif_objeler;
			end.arkaplan = Obj("ogretici_arkaplan", end.gameObject, false);
			end.text = Obj("ogretici_yazisi", end.gameObject, false);
			end.ogretici_7 = Obj("ogretici_7", end.gameObject, false);
			Button("araca_bin", end.gameObject, end.araca_bin);
		}

		static void Level(bool free)
		{
			Camera camera = Camera("Kamera");
			CarController[] cars = Cars(camera.gameObject);

			GameObject hud = Obj("Kontroller");
			sahneYoneticisi scene = hud.AddComponent<sahneYoneticisi>();
			Button("vites", hud, scene.vites_degistirme);
			Button("direksiyon_kapat", hud, scene.direksiyon_pasif);

			GameObject spot = Obj("park_alani");
			GameObject heading = Obj("park_yonu", spot);
			GameObject parking = Obj("ParkYoneticisi");
			parkAngleKontrol angle = parking.AddComponent<parkAngleKontrol>();
			parkYoneticisi park = parking.AddComponent<parkYoneticisi>();
			angle.parkYscript = park;
			angle.park_yonu = heading;
			// The parking-zone trigger sits at the centre of the spot, and its parkBolgesi reports
			// to the angle checker.
			Circle(Obj("park_bolgesi", spot), 2, true).gameObject.AddComponent<parkBolgesi>().parkAKscript = angle;
			for (int i = 0; i < 4; i++)
				Circle(Obj("park_sensoru_" + (i + 1), spot), 0.5f, true, i < 2 ? -0.6f : 0.6f, i % 2 == 0 ? -0.6f : 0.6f).gameObject.AddComponent<parkMesaji>().parkYScript = park;

			park.parkAKscript = angle;
			park.anim = parking.AddComponent<Animator>();
			parking.AddComponent<AudioSource>();
			park.zamansesi = new AudioClip("zaman_sesi");
			park.bitis_sesi = new AudioClip("bitis_sesi");
			park.obj_parkalani = spot;
			park.text_park_yuzdesi = Text("park_yuzdesi", parking, "", false);
			park.obj_cember_ic = Obj("cember_ic", parking, false);
			park.obj_cember_dis = Obj("cember_dis", parking, false);
			park.obj_sure_dis = Obj("sure_dis", parking, false);
			park.img_sure_ic = Add<Image>("sure_ic", parking, false);
			park.obj_glow = Obj("glow", parking);
			park.obj_glowtamam = Obj("glow_tamam", parking, false);

			GameObject start = Obj("BaslangicYonetimi");
			baslangic_yonetimi setup = start.AddComponent<baslangic_yonetimi>();
			setup.park_alani = spot;
			setup.PAKS = angle;
			setup.godMode = free;
			// There is one inactive map per level, harita_1 to harita_50, matching the 50 level
			// buttons in Menu.
			setup.prefabs = new GameObject[50];
			for (int i = 0; i < 50; i++) setup.prefabs[i] = Obj("harita_" + (i + 1), start, false);
			// Only free mode gets a godMode object, and the parking spot is the only entry in its
			// pasif list.
			if (free) Add<godMode>("GodMode").pasif = new[] { spot };

			sureYonetimi timer = Add<sureYonetimi>("SureYonetimi");
			// parkYoneticisi reaches the timer here, and the timer reaches the results through the
			// oyun_sonu field set further down; sonuc_kontrol needs both links.
			park.sure_yonetimi_script = timer;

			GameObject pause = Obj("OyuniciMenu");
			oyuniciMenu menu = park.oyunici_menu = pause.AddComponent<oyuniciMenu>();
			menu.reklam_yonetimi = pause.AddComponent<reklamlar>();
			menu.enterexitcam = camera.GetComponent<EnterExitCamera>();
			menu.durdur_butonu = Button("durdur", pause, menu.oyunu_durdur).gameObject;
			// Pause and resume both call oyunu_durdur, and the resume button starts hidden.
			menu.devam_butonu = Button("devam", pause, menu.oyunu_durdur).gameObject;
			menu.devam_butonu.SetActive(false);
			menu.text_seviye_yazisi = Text("seviye_yazisi", pause, "", false);
			GameObject middle = menu.ara_menu = Obj("ara_menu", pause, false);
			GameObject soundOn = setup.obj_sesacik = Obj("ses_acik", middle), soundOff = setup.obj_seskapali = Obj("ses_kapali", middle);
			// Each sound button hides itself and shows the other: ses_acik sends 0 and ses_kapali
			// sends 1. Both are created active.
			soundOn.AddComponent<Button>().onClick.AddListener(() => { menu.ses_butonu(0); soundOn.SetActive(false); soundOff.SetActive(true); });
			soundOff.AddComponent<Button>().onClick.AddListener(() => { menu.ses_butonu(1); soundOff.SetActive(false); soundOn.SetActive(true); });
			GameObject ask = menu.onay_penceresi = Obj("onay_penceresi", pause, false);
			GameObject leave = Obj("menuye_don_sorusu", ask, false);
			// The leave question sits inside onay_penceresi, which starts inactive, and "hayir"
			// closes that question again.
			Button("menuye_don", middle, () => menu.menu_butonlari(leave));
			Button("hayir", leave, () => menu.pencere_kapat(leave));

			GameObject crash = Obj("CarpmaMesaji");
			crash.AddComponent<Animator>();
			carpma_mesaji message = crash.AddComponent<carpma_mesaji>();
			message.aktif_objeler = Obj("carpma_paneli", crash, false);
			message.text_carpmamesaji = Text("carpma_yazisi", message.aktif_objeler);

			GameObject end = Obj("OyunSonu");
			oyunSonu results = timer.oyun_sonu = end.AddComponent<oyunSonu>();
			end.AddComponent<MyGPGS>();
			results.anime = end.AddComponent<Animator>();
			// The results screen deactivates the HUD and the pause button.
			results.pasif_edilecek_objeler = new[] { hud, menu.durdur_butonu };
			GameObject screen = results.aktif_edilecek_objeler = Obj("sonuc_ekrani", end, false);
			results.rekorGostergesi = Obj("rekor", screen, false);
			results.text_seviye_yazisi = Text("sonuc_seviye_yazisi", screen);
			results.text_kalansure = Text("kalan_sure_parasi", screen);
			results.text_ilkdefa = Text("ilk_oynama_parasi", screen);
			results.text_yuksekhiz = Text("yuksek_hiz_parasi", screen);
			results.text_carpma = Text("carpma_parasi", screen);
			results.text_toplampara = Text("toplam_para", screen);
			results.yildizlar = new Image[3];
			for (int i = 0; i < 3; i++)
			{
				results.yildizlar[i] = Add<Image>("yildiz_" + (i + 1), screen, false);
				// The stars start empty, so Show prints "fill 0.00" for each one once the screen
				// is active.
				results.yildizlar[i].fillAmount = 0;
			}
			results.ileri = Button("ileri", screen);
			// "ileri" starts locked, so a "click ileri" command reports it as having no active
			// button.
			results.ileri.interactable = false;
			results.uyari_penceresi = Obj("uyari_penceresi", screen, false);
			results.obj_hasar_penceresi = Obj("hasar_penceresi", screen, false);
			results.obj_aracistek_penceresi = Obj("aracistek_penceresi", screen, false);
			results.obj_yildiz_penceresi = Obj("yildiz_penceresi", screen, false);
			kilit_acma unlock = results.obj_yildiz_penceresi.AddComponent<kilit_acma>();
			unlock.yildizUyariPenceresi = Obj("yildiz_uyarisi", results.obj_yildiz_penceresi);
			unlock.kilitUyariPenceresi = Obj("kilit_uyarisi", results.obj_yildiz_penceresi, false);

			// Every car gets the results and the crash message, so crashes in a level also add
			// cost and show messages.
			foreach (CarController car in cars)
			{
				car.oyun_sonu = results;
				car.carpma_script = message;
			}
			// A solid obstacle of radius 1 at (10, 0).
			Circle(Obj("engel"), 1, false, 10, 0);
		}
	}
}
