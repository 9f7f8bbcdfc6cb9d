/*
 * Drives a scrolling timeline picker: horizontal mouse drags move the vertical position of obj,
 * and that position is turned into an integer Compteur that indexes the DateFrise table. Seven
 * wheel objects are repositioned from obj's y every frame and wrap around by modulo, while their
 * content is refreshed by SendMessage whenever Compteur changes, with Compteur % 7 deciding which
 * slot holds which row. After a release the speed decays and Calage_Date snaps obj onto the
 * nearest whole date; the Date_Suivante and Date_Precedente buttons instead raise a flag that runs
 * a one-step animation over several frames while other input is locked. Unlock states read from
 * PlayerPrefs in Start rewrite table rows, and the row under Compteur decides whether the
 * Jouer_MiniGame button is shown; Jouer_Mini_Game then loads the matching prefab from Resources.
 */
using UnityEngine;

[System.Serializable]
public class Frise_Zero_Un_Frise : MonoBehaviour
{
	/// <summary>
	/// Cap, in screen pixels per frame, on the horizontal mouse delta; Update clamps delta.x to
	/// plus or minus this value before deriving the speed, so one fast flick gives at most 40 * 0.5
	/// = 20 while dragging and 40 on release.
	/// </summary>
	public int ValeurMax_touchDeltaPosition = 40;
	/// <summary>
	/// Signed scroll speed shared by drag, release inertia and snapping: positive moves obj up
	/// toward TailleBarre (lower Compteur, earlier rows), negative moves it down toward
	/// PosMinFrise. Mise_A_Jour_Date reads its sign to pick the image helpers, and it is forced to
	/// 0 whenever a date button or a snap takes over.
	/// </summary>
	public float Derniere_Vitesse_Roue;
	/// <summary>
	/// Multiplier turning Derniere_Vitesse_Roue into obj units per second; with speed 20 and the
	/// default 10, obj moves 200 units per second, which is 3.2 units in a 16 ms frame.
	/// </summary>
	public float SpeedVignette = 10;
	/// <summary>
	/// Slider whose local y is the single source of truth: wheel positions and Compteur are
	/// recomputed from it every frame, so anything that changes the shown date does so by moving
	/// this object.
	/// </summary>
	public GameObject obj;
	public GameObject roue;
	public float Degre_Roue;
	/// <summary>
	/// Index of the current date, derived from obj's y in Update; DateFrise row Compteur + 3 holds
	/// its data. The slot helpers read rows Compteur through Compteur + 6, so it has to stay within
	/// 0..49 for the 56-row table.
	/// </summary>
	public int Compteur;
	/// <summary>
	/// Thousands, hundreds, tens and units digits; Start fills them from Valeur_Min and Update from
	/// Compteur, so Compteur 1967 gives 1, 9, 6 and 7.
	/// </summary>
	public int Millier;
	public int Centaine;
	public int Dixaine;
	public int Unite;
	/// <summary>
	/// Range mapped onto obj's travel: y = 0 gives Compteur = Valeur_Max and y = 5 gives
	/// Valeur_Min, since Update scales y by 0.2 * (Valeur_Max - Valeur_Min). Start derives vit from
	/// the same pair, so with equal values vit is 0 and Deplacement_Par_Nombre_De_Date becomes
	/// infinite.
	/// </summary>
	public float Valeur_Min;
	public float Valeur_Max;
	/// <summary>
	/// Seven carousel slots; Update places each one at offset_pos + ((its pos_ value + vit * y) %
	/// modulo), and the Mise_A_Jour helpers send each one the content of a row near Compteur.
	/// </summary>
	public GameObject Roue_01;
	public GameObject Roue_02;
	public GameObject Roue_03;
	public GameObject Roue_04;
	public GameObject Roue_05;
	public GameObject Roue_06;
	public GameObject Roue_07;
	public float target;
	/// <summary>
	/// Chooses the snap test in Calage_Date: 1 snaps when Derniere_Vitesse_Roue is below 1, -1 when
	/// it is above -1; with any other value Calage_Date moves nothing.
	/// </summary>
	public int dir = 1;
	public bool Stop_Moving;
	public float Check;
	/// <summary>
	/// Compteur as it was at the end of the previous Update; comparing it with the fresh value is
	/// what limits the sound, slot refresh and caption update to once per date change, and
	/// VerifierBonneReponse_Roue checks it against Bonne_Reponse.
	/// </summary>
	public int Last_Compteur;
	/// <summary>
	/// Set on a mouse release over any collider; while true, Update decays the speed toward 0 at
	/// speedRelease per second. Cleared by Calage_Date, by a new press, or once the speed is
	/// exactly 0.
	/// </summary>
	public bool Release_Roue;
	/// <summary>
	/// Deceleration of the release inertia in speed units per second: a release at 40 reaches the
	/// snap threshold of 1 after (40 - 1) / 20, about 1.95 s at the default value.
	/// </summary>
	public float speedRelease = 20;
	/// <summary>
	/// Snap request: once true, Update calls Calage_Date every frame until the next press clears
	/// it, pulling obj to the exact y of Compteur.
	/// </summary>
	public bool Cale;
	/// <summary>
	/// Value VerifierBonneReponse_Roue compares with Last_Compteur, so it is on the scale of
	/// Compteur as set by Valeur_Min and Valeur_Max, not a DateFrise row index.
	/// </summary>
	public int Bonne_Reponse = 1967;
	/// <summary>
	/// Distance in y of one date step, set in Start to pos_01 / vit = 5 / (Valeur_Max - Valeur_Min)
	/// with the default pos_01. Moving obj by this amount shifts every wheel by vit times it, which
	/// is pos_01, exactly one slot spacing; Min 0 and Max 10 give vit 1 and a step of 0.5.
	/// </summary>
	public float Deplacement_Par_Nombre_De_Date = 10;
	/// <summary>
	/// Scale from obj's y to wheel travel, set in Start to (Valeur_Max - Valeur_Min) / 10,
	/// replacing the inspector value.
	/// </summary>
	public float vit = 10;
	/// <summary>
	/// Upper bound for obj's y when scrolling with positive speed; PosMinFrise is the matching
	/// lower bound.
	/// </summary>
	public float TailleBarre = 5;
	public int Roue_Cas;
	/// <summary>
	/// Compteur % 7 values that select the seven slot rotations in the Mise_A_Jour helpers; with
	/// the defaults 0..6 each remainder matches exactly one block, while duplicate or out-of-range
	/// values make a block fire twice or never.
	/// </summary>
	public int Date_0;
	public int Date_1 = 1;
	public int Date_2 = 2;
	public int Date_3 = 3;
	public int Date_4 = 4;
	public int Date_5 = 5;
	public int Date_6 = 6;
	/// <summary>
	/// Column of DateFrise sent to the Roue slots, 0 being the year and 1 the caption; the default
	/// is 0.
	/// </summary>
	public int Texte_A_Afficher;
	/// <summary>
	/// Name of the message sent to each Roue slot; a receiving component needs a method of this
	/// name, since SendMessage with its default option logs an error when no receiver exists.
	/// </summary>
	public string Texte_ou_String = "NewText";
	/// <summary>
	/// Timeline table filled in the constructor and edited in place by Start.
	/// </summary>
	private object[][] DateFrise;
	
	/// <summary>
	/// Mouse movement since the previous frame while the button is held; only x is used, after
	/// clamping. It keeps its value after release so the tap test in Update can see how far the
	/// last held frame moved.
	/// </summary>
	public Vector3 delta = Vector3.zero;
	private Vector3 lastPos = Vector3.zero;
	/// <summary>
	/// Clamped delta.x of the last held frame; on release it becomes the starting inertia speed,
	/// twice the 0.5 * delta used while dragging.
	/// </summary>
	public float lastDelta;
	/// <summary>
	/// Step-animation flags raised by Date_Suivante and Date_Precedente; while either is set,
	/// Update runs the matching Calage_Date_ method each frame and sets Interdire_Autre_Move so
	/// drag input is ignored.
	/// </summary>
	public bool DateSuivante;
	public bool DatePrecedente;
	/// <summary>
	/// True between step animations; the first Calage_Date_ frame clears it to compute temp_date
	/// and refresh the slots once, and reaching the target sets it back. While it is false, Update
	/// does not overwrite temp_date when Compteur changes mid-animation.
	/// </summary>
	public bool one = true;
	/// <summary>
	/// Target Compteur of a button step, held as a float; Update keeps it equal to Compteur while
	/// no step is running so the next press starts from the current date.
	/// </summary>
	public float temp_date;
	/// <summary>
	/// Caption receiver; gets the column 1 string of the current row through New_String when
	/// Compteur changes or a step begins.
	/// </summary>
	public GameObject Texte_Fise;
	/// <summary>
	/// Lower bound for obj's y when scrolling with negative speed.
	/// </summary>
	public float PosMinFrise;
	/// <summary>
	/// Snap speed factor for Calage_Date: obj moves Speed_Calage * SpeedVignette units per second,
	/// 20 with the defaults; Speed_Calage2 does the same for button steps, 40 by default.
	/// </summary>
	public float Speed_Calage = 2;
	public float Speed_Calage2 = 4;
	/// <summary>
	/// Set while a step animation runs; it skips the whole drag, inertia, snap and Jouer button
	/// block so input does not fight the animation.
	/// </summary>
	public bool Interdire_Autre_Move;
	/// <summary>
	/// Played once when Compteur changes, and only if the AudioSource on this object is not already
	/// playing, so fast scrolling does not stack clicks.
	/// </summary>
	public AudioClip a_Roue;
	/// <summary>
	/// Image slots fed column 2 of DateFrise through OtherSprite with the same rotation as the Roue
	/// slots; Im_1 being assigned is what enables those updates.
	/// </summary>
	public GameObject Im_1;
	public GameObject Im_2;
	public GameObject Im_3;
	public GameObject Im_4;
	public GameObject Im_5;
	public GameObject Im_6;
	public GameObject Im_7;
	/// <summary>
	/// True while the mouse is pressed or released over a Date-tagged button; Update then does not
	/// move obj from the speed, so clicking a button does not also scroll.
	/// </summary>
	public bool Last_Next_Date;
	/// <summary>
	/// Set when a press lands on a collider not tagged Date and cleared on release; while set, Date
	/// buttons ignore the mouse, so a drag that ends over a button does not trigger it.
	/// </summary>
	public bool priorite;
	public GameObject obj_Date_Prec;
	public GameObject obj_Date_Suiv;

	/// <summary>
	/// Base heights of the seven slots, pos_01 apart; modulo is seven spacings (3.5) so a slot
	/// leaving one end reappears at the other, and offset_pos shifts the whole ring.
	/// </summary>
	public float pos_00 = 0;
	public float pos_01 = 0.5f;
	public float pos_02 = 1f;
	public float pos_03 = 1.5f;
	public float pos_04 = 2f;
	public float pos_05 = 2.5f;
	public float pos_06 = 3f;
	public float modulo = 3.5f;
	public float offset_pos = 0;
	/// <summary>
	/// Pause switch toggled by PauseFrise; while true, Update leaves input, wheels and Compteur
	/// untouched.
	/// </summary>
	public bool commandeInactive;
	/// <summary>
	/// Second image row fed column 3 through OtherSprite; updates run only when Coach_Im_1 is
	/// assigned.
	/// </summary>
	public GameObject Coach_Im_1;
	public GameObject Coach_Im_2;
	public GameObject Coach_Im_3;
	public GameObject Coach_Im_4;
	public GameObject Coach_Im_5;
	public GameObject Coach_Im_6;
	public GameObject Coach_Im_7;
	/// <summary>
	/// Number labels fed column 4, the unlock state, through New_Text_Chiffre_Coach; updates run
	/// only when Coach_Chiffre_1 is assigned, and Start moves the third and fourth labels to a
	/// fixed height when their mini-games are unlocked.
	/// </summary>
	public GameObject Coach_Chiffre_1;
	public GameObject Coach_Chiffre_2;
	public GameObject Coach_Chiffre_3;
	public GameObject Coach_Chiffre_4;
	public GameObject Coach_Chiffre_5;
	public GameObject Coach_Chiffre_6;
	public GameObject Coach_Chiffre_7;
	public GameObject Coach_Cercle_1;
	public GameObject Coach_Cercle_2;
	public GameObject Coach_Cercle_3;
	public GameObject Coach_Cercle_4;
	public GameObject Coach_Cercle_5;
	public GameObject Coach_Cercle_6;
	public GameObject Coach_Cercle_7;
	/// <summary>
	/// Play button, hidden by setting its local y to 1000 and shown by setting it to -3.680868,
	/// depending on whether column 4 of the current row is Non_Debloqué.
	/// </summary>
	public GameObject obj_Jouer_Mini_Game;
	public GameObject Coach_Chiffre_3b;
	/// <summary>
	/// DateFrise is private and not serialized, so the constructor builds a fresh table for each
	/// instance; Start then rewrites rows of that copy.
	/// </summary>
	public Frise_Zero_Un_Frise()
	{
		// Each row holds the year (or -10 as filler), the caption, the sprite name for Im slots,
		// the sprite name for Coach_Im slots and the unlock state. Three filler rows lead so that
		// row Compteur + 3 - 3 is row 0 when Compteur is 0, and filler rows trail so row Compteur
		// + 3 + 3 exists for the later dates; with 56 rows, Compteur can run from 0 to 49.
		DateFrise = new object[][] {
			new object[] { -10, "", "Transparent", "Transparent", "Non_Debloqué" },
			new object[] { -10, "", "Transparent", "Transparent", "Non_Debloqué" },
			new object[] { -10, "", "Transparent", "Transparent", "Non_Debloqué" },
			new object[] { 1791, "Je recycle mes bouteilles en   plastique.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1792, "Je respecte mon adversaire et le règlement.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1804, "Après le sport, je mange un fruit plutôt que des sucreries.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1850, "Je prends mon vélo ou les transports en commun pour aller à l'entraînement.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1861, "Si je vois des fuites d'eau dans les vestiaires, je préviens le gardien.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1876, "J'économise de l'eau en prenant une douche plutôt qu'un bain.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1900, "J'éteins la lumière en sortant des vestiaires.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1903, "J'aide les organisateurs à garder propre le site de compétition.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1907, "J'utilise une gourde pour éviter le gaspillage de l'eau et des bouteilles en plastique.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1920, "Je fais du covoiturage pour aller aux compétitions.", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1924, "", "Transparent", "Transparent", "Non_Debloqué" },
			new object[] { 1925, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1937, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1938, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1944, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1945, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1946, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1947, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1956, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1965, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1966, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1967, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1970, "", "Carte_Grise", "Transparent", "Non_Debloqué" },
			new object[] { 1972, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1974, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1975, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1976, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1980, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1981, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1982, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1983, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1984, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1991, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1993, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 1999, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2000, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2001, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2002, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2004, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2006, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2008, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2010, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2012, "", "Carte_Grise", "Transparent", "0" },
			new object[] { 2014, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" },
			new object[] { -10, "", "Carte_Grise", "Transparent", "0" }
		};
	}
	
	/// <summary>
	/// Applies saved unlocks to the table and derives the scale values Update relies on; it runs
	/// before the first Update, so vit and Deplacement_Par_Nombre_De_Date are ready when the wheels
	/// are first placed.
	/// </summary>
	public virtual void Start ()
	{
		// Mini-game 1 is marked unlocked on every start, so its row and the Coach_Chiffre_3 move
		// below always apply.
		PlayerPrefs.SetString ("Mini_Epreuve_1_Unlock", "True");
		// Mini-game i maps to row i + 2, which is Compteur i - 1, the same number Jouer_Mini_Game
		// loads as Compteur + 1; i = 1 rewrites row 3, the first real date. Replacing Non_Debloqué
		// with the number is what lets Update show the Jouer button on that row.
		for (int i = 1; i <= 10; i++) {
			if (PlayerPrefs.GetString ("Mini_Epreuve_" + i + "_Unlock") == "True") {
				DateFrise [i + 2] [4] = i.ToString ();
				DateFrise [i + 2] [2] = "Cadre_01";
				DateFrise [i + 2] [3] = "Defi_I_" + i;
			}
		}
		if (PlayerPrefs.GetString ("Mini_Epreuve_1_Unlock") == "True") {
			Coach_Chiffre_3.transform.localPosition = new Vector3(Coach_Chiffre_3.transform.localPosition.x, 3.100883f, Coach_Chiffre_3.transform.localPosition.z);
		}
		// For mini-game 2 the fourth label is moved and Coach_Im_4 and Im_4 get the sprites of row
		// Compteur + 4 directly; Compteur still holds its inspector value here, 0 by default,
		// which is row 4, mini-game 2's row.
		if (PlayerPrefs.GetString ("Mini_Epreuve_2_Unlock") == "True") {
			Coach_Chiffre_4.transform.localPosition = new Vector3(Coach_Chiffre_4.transform.localPosition.x, 3.100883f, Coach_Chiffre_4.transform.localPosition.z);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 4] [3]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 4] [2]);
		}
		
		// Float division keeps fractions until the cast truncates: Valeur_Min 1234 gives 1234 /
		// 100 = 12.34, % 10 = 2.34, cast to 2.
		Millier = (int)((Valeur_Min / 1000) % 10);
		Centaine = (int)((Valeur_Min / 100) % 10);
		Dixaine = (int)((Valeur_Min / 10) % 10);
		Unite = (int)(Valeur_Min % 10);
		// With Min 0 and Max 10, vit = 1 and the step is 0.5 / 1 = 0.5.
		vit = (Valeur_Max - (Valeur_Min)) / 10;
		Deplacement_Par_Nombre_De_Date = pos_01 / vit;
	}
	
	
	/// <summary>
	/// Logs whether the last settled Compteur equals Bonne_Reponse; it returns nothing, so callers
	/// cannot read the outcome.
	/// </summary>
	public virtual void VerifierBonneReponse_Roue ()
	{
		if (Bonne_Reponse == Last_Compteur) {
			Debug.Log ("Bonne Reponse");
		} else {
			Debug.Log ("Mauvaise Réponse");
		}
	}
	
	/// <summary>
	/// Toggles commandeInactive; Jouer_Mini_Game calls it to freeze the timeline, so a second call
	/// is needed to resume.
	/// </summary>
	public virtual void PauseFrise ()
	{
		if (commandeInactive == false) {
			commandeInactive = true;
		} else {
			commandeInactive = false;
		}
	}

	/// <summary>
	/// Per frame: button clicks, then drag and inertia, then snapping, after which obj's y is
	/// turned into wheel positions and Compteur and content is refreshed on a change. Compteur is
	/// recomputed from y after all movement, so earlier writes to it in the same frame do not
	/// survive.
	/// </summary>
	public virtual void Update ()
	{
		if (commandeInactive == false) {
			// Camera.main has to exist; this ray is reused for every raycast in the frame, each
			// limited to 100 units.
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
			RaycastHit hit = new RaycastHit ();
			// Release over a Date-tagged button. Compteur is recomputed from obj's y later in this
			// frame, so the step that sticks is the one Calage_Date_Suivante or
			// Calage_Date_Precedente takes from Compteur plus or minus 1 into temp_date.
			if (!priorite && Input.GetMouseButtonUp(0) && Physics.Raycast (ray, out hit, 100) && hit.collider.transform.tag == "Date") {
				Last_Next_Date = true;
				if (Physics.Raycast (ray, out hit, 100) && hit.collider.transform.name == "Date_Suivante") {
					// Hides the Jouer button during the step; the speed is zeroed afterwards so
					// Mise_A_Jour_Date does not treat the step as a drag.
					obj_Jouer_Mini_Game.transform.localPosition = new Vector3 (obj_Jouer_Mini_Game.transform.localPosition.x, 1000, obj_Jouer_Mini_Game.transform.localPosition.z);
					Compteur++;
					Date_Suivante ();
					Derniere_Vitesse_Roue = 0;
				} else if (Physics.Raycast (ray, out hit, 100) && hit.collider.transform.name == "Date_Precedente") { 
					obj_Jouer_Mini_Game.transform.localPosition = new Vector3 (obj_Jouer_Mini_Game.transform.localPosition.x, 1000, obj_Jouer_Mini_Game.transform.localPosition.z);
					if (Compteur > 0) {
						Compteur--;
					}
					Date_Precedente ();
					Derniere_Vitesse_Roue = 0;
				}
			} else if (!priorite && Input.GetMouseButton(0) && Physics.Raycast (ray, out hit, 100) && hit.collider.transform.tag == "Date") {
				Debug.DrawLine (ray.origin, hit.point);
				Last_Next_Date = true;
				Derniere_Vitesse_Roue = 0;
			} else {
				Last_Next_Date = false;
			}

			// Skipped while a step animation runs.
			if (!Interdire_Autre_Move) {
				if (Input.GetMouseButtonDown (0)) {
					// Any press that does not hit a Date button claims priority, blocking button
					// clicks until release.
					if (Physics.Raycast (ray, out hit, 100) && hit.collider.transform.tag != "Date") {
						priorite = true;
					}
					// hit comes from the raycast just above, with a null collider when the press
					// hit nothing; the button stays visible only when the press lands on it, so
					// clicking it is not undone here.
					if (hit.collider == null || hit.collider.transform.name != "Jouer_MiniGame") {
						
						obj_Jouer_Mini_Game.transform.localPosition = new Vector3 (obj_Jouer_Mini_Game.transform.localPosition.x,1000, obj_Jouer_Mini_Game.transform.localPosition.z);
					}

					// Starts the drag from the press position and cancels any inertia or snap in
					// progress.
					lastPos = Input.mousePosition;
					Derniere_Vitesse_Roue = 0;
					Release_Roue = false;
					Cale = false;
				} else if (Input.GetMouseButton (0)) {
					// If the mouse moves 60 px right in one frame, delta.x is clamped to 40 and
					// the speed becomes 20.
					delta = Input.mousePosition - lastPos;
					if (delta.x > ValeurMax_touchDeltaPosition && delta.x > 0) {
						delta.x = ValeurMax_touchDeltaPosition;
					}
					if (delta.x < -ValeurMax_touchDeltaPosition && delta.x < 0) {
						delta.x = -ValeurMax_touchDeltaPosition;
					}

					lastPos = Input.mousePosition;
					Derniere_Vitesse_Roue = delta.x * 0.5f;
					lastDelta = delta.x;
				}
			
				// Release handling runs only when the ray hits some collider; a release over empty
				// space starts neither inertia nor a snap.
				if (Physics.Raycast (ray, out hit, 100)) {
					if (Input.GetMouseButtonUp (0)) {

						// Inertia starts from the last held frame's clamped delta, not from the
						// halved drag speed.
						Derniere_Vitesse_Roue = lastDelta;
						Release_Roue = true;
						priorite = false;
						// A release whose last held frame moved less than 1 px, away from the
						// buttons, snaps at once instead of coasting.
						if (Mathf.Abs (delta.x) < 1 && hit.collider.transform.tag != "Date") {
							Cale = true;
						} 

					}
				}
				// Reached when the inertia speed is exactly 0 here: the current row's column 4
				// decides the Jouer button, hidden for Non_Debloqué and shown for a number or 0.
				if (Release_Roue == true && Derniere_Vitesse_Roue == 0) {
					Release_Roue = false;
					if (object.Equals (DateFrise [Compteur + 3] [4], "Non_Debloqué")) {
						obj_Jouer_Mini_Game.transform.localPosition = new Vector3 (obj_Jouer_Mini_Game.transform.localPosition.x, 1000, obj_Jouer_Mini_Game.transform.localPosition.z);
					} else {
						obj_Jouer_Mini_Game.transform.localPosition = new Vector3 (obj_Jouer_Mini_Game.transform.localPosition.x,-3.680868f, obj_Jouer_Mini_Game.transform.localPosition.z);
					}
				
				}
	
				if (Release_Roue == true) {
					// From 40 at speedRelease 20 and 60 fps, the speed drops by about 0.33 per
					// frame and falls below 1 after about 117 frames.
					Derniere_Vitesse_Roue = Mathf.MoveTowards (Derniere_Vitesse_Roue, 0, speedRelease * Time.deltaTime);
					if (Mathf.Abs (Derniere_Vitesse_Roue) < 1) {
						Cale = true;
					}
				}
				// Runs every frame until the next press, so the Jouer button follows the row under
				// Compteur while the snap moves obj.
				if (Cale == true) {
					if (object.Equals (DateFrise [Compteur + 3] [4], "Non_Debloqué")) {
						obj_Jouer_Mini_Game.transform.localPosition = new Vector3 (obj_Jouer_Mini_Game.transform.localPosition.x,1000, obj_Jouer_Mini_Game.transform.localPosition.z);
				
					} else {
						obj_Jouer_Mini_Game.transform.localPosition = new Vector3 (obj_Jouer_Mini_Game.transform.localPosition.x, -3.680868f, obj_Jouer_Mini_Game.transform.localPosition.z);
				
					}
			
					Calage_Date ();
			
				}
				// Positive speed raises y toward TailleBarre and negative lowers it toward
				// PosMinFrise; MoveTowards stops at those bounds, and a speed of 0 moves nothing.
				if (Derniere_Vitesse_Roue < 0 && Last_Next_Date == false) {
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,Mathf.MoveTowards (obj.transform.localPosition.y, PosMinFrise, Derniere_Vitesse_Roue * -SpeedVignette * Time.deltaTime), obj.transform.localPosition.z);
				} else if (Derniere_Vitesse_Roue > 0 && Last_Next_Date == false) {
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,Mathf.MoveTowards (obj.transform.localPosition.y, TailleBarre, Derniere_Vitesse_Roue * SpeedVignette * Time.deltaTime), obj.transform.localPosition.z);
				}
			}
			
			
			// With vit 1 and y 1.2, Roue_01 sits at 1.2 and Roue_07 at (3 + 1.2) % 3.5 = 0.7,
			// having wrapped to the bottom. C# % keeps the sign of the left operand, so a negative
			// y gives negative positions.
			Roue_01.transform.localPosition = new Vector3 (Roue_01.transform.localPosition.x, offset_pos + ((pos_00 + vit * obj.transform.localPosition.y) % modulo), Roue_01.transform.localPosition.z);
			Roue_02.transform.localPosition = new Vector3 (Roue_02.transform.localPosition.x, offset_pos + ((pos_01 + vit * obj.transform.localPosition.y) % modulo), Roue_02.transform.localPosition.z);
			Roue_03.transform.localPosition = new Vector3 (Roue_03.transform.localPosition.x, offset_pos + ((pos_02 + vit * obj.transform.localPosition.y) % modulo), Roue_03.transform.localPosition.z);
			Roue_04.transform.localPosition = new Vector3 (Roue_04.transform.localPosition.x, offset_pos + ((pos_03 + vit * obj.transform.localPosition.y) % modulo), Roue_04.transform.localPosition.z);
			Roue_05.transform.localPosition = new Vector3 (Roue_05.transform.localPosition.x, offset_pos + ((pos_04 + vit * obj.transform.localPosition.y) % modulo), Roue_05.transform.localPosition.z);
			Roue_06.transform.localPosition = new Vector3 (Roue_06.transform.localPosition.x, offset_pos + ((pos_05 + vit * obj.transform.localPosition.y) % modulo), Roue_06.transform.localPosition.z);
			Roue_07.transform.localPosition = new Vector3 (Roue_07.transform.localPosition.x, offset_pos + ((pos_06 + vit * obj.transform.localPosition.y) % modulo), Roue_07.transform.localPosition.z);

			// Inverse of the snap target: Compteur = Valeur_Max - round(y /
			// Deplacement_Par_Nombre_De_Date) when the step is 5 / (Max - Min), as Start sets it
			// with the default pos_01. With Min 0, Max 10 and y 1.2 this gives 10 - round(2.4) =
			// 8.
			Compteur = (int)(Valeur_Max - Mathf.Round (obj.transform.localPosition.y * 0.2f * (Valeur_Max - Valeur_Min)));
			Millier = Compteur / 1000 % 10;
			Centaine = Compteur / 100 % 10;
			Dixaine = Compteur / 10 % 10;
			Unite = Compteur % 10;
			if (Last_Compteur != Compteur) {
				// Keeps temp_date in step with Compteur outside step animations; during a step one
				// is false and the target is left alone.
				if (one == true) {
					temp_date = Compteur;
				}
                // GetComponent<AudioSource>() has to find a component on this object whenever
                // a_Roue is set.
                if (a_Roue != null && GetComponent<AudioSource>().isPlaying == false)
                {
                    GetComponent<AudioSource>().PlayOneShot(a_Roue);
                }
                // Refreshes the slots only when the speed is non-zero; during snaps and button
                // steps the speed is 0 and this call sends nothing.
                Mise_A_Jour_Date ();
				if (Texte_Fise != null) {
                    // Column 1 of the new row; Compteur + 3 has to be a valid row index.
                    Texte_Fise.SendMessage("New_String", DateFrise [Compteur + 3] [1].ToString ());
				}
				
			}
			// Only one step direction runs per frame, Suivante first if both flags are set;
			// Interdire_Autre_Move affects the input block from the next frame on.
			if (DateSuivante == true) {
                Interdire_Autre_Move = true;
                Calage_Date_Suivante();
			} else if (DatePrecedente == true) {
                Interdire_Autre_Move = true;
                Calage_Date_Precedente();
			} else {
				Interdire_Autre_Move = false;
			}
			Last_Compteur = Compteur;
		}
	}
	
	/// <summary>
	/// Pulls obj toward y = (Valeur_Max - Compteur) * Deplacement_Par_Nombre_De_Date at
	/// Speed_Calage * SpeedVignette per second; Compteur 8 with Max 10 and step 0.5 gives y 1.0.
	/// Zeroing speed and release on each call keeps the y-move block in Update idle, and since
	/// Compteur is the rounding of the current y, the target stays put.
	/// </summary>
	public virtual void Calage_Date ()
	{
		// With dir 1, any speed below 1 passes, large negative ones included; the dir -1 branch
		// mirrors this with above -1.
		if (Derniere_Vitesse_Roue < 1 && dir == 1) {
			obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,Mathf.MoveTowards (obj.transform.localPosition.y, (Valeur_Max - Compteur) * Deplacement_Par_Nombre_De_Date, Speed_Calage * SpeedVignette * Time.deltaTime), obj.transform.localPosition.z);
			Derniere_Vitesse_Roue = 0;
			Release_Roue = false;
		}

		if (Derniere_Vitesse_Roue > -1 && dir == -1) {
			obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,Mathf.MoveTowards (obj.transform.localPosition.y, (Valeur_Max - Compteur) * Deplacement_Par_Nombre_De_Date, Speed_Calage * SpeedVignette * Time.deltaTime), obj.transform.localPosition.z);
			Derniere_Vitesse_Roue = 0;
			Release_Roue = false;
		}
	}
	
	/// <summary>
	/// Only raises the flag; the work happens over the following frames in Calage_Date_Precedente,
	/// called from Update.
	/// </summary>
	public virtual void Date_Precedente ()
	{
		DatePrecedente = true;
	}
	
	/// <summary>
	/// Steps one date back over several frames. On the first frame it fixes temp_date at Compteur -
	/// 1, or at 0 when temp_date is already 0 or less, refreshes slots and caption once, and every
	/// frame moves obj up at Speed_Calage2 * SpeedVignette.
	/// </summary>
	public virtual void Calage_Date_Precedente ()
	{
		if (one == true) {
			if (temp_date > 0) {
				temp_date = Compteur - 1;
			} else {
				temp_date = 0;
			}
			one = false;
			// Slots and caption are refreshed with Compteur as it was before obj moves for this
			// step.
			Mise_A_Jour_Appui_Sur_Date_Precedente ();
			Texte_Fise.SendMessage ("New_String", DateFrise [Compteur + 3] [1].ToString ());
		}
		// Moving up lowers Compteur; with Max 10 and step 0.5, going from 8 to 7 moves the target
		// from 1.0 to 1.5.
		obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,Mathf.MoveTowards (obj.transform.localPosition.y, (Valeur_Max - temp_date) * Deplacement_Par_Nombre_De_Date, Speed_Calage2 * SpeedVignette * Time.deltaTime), obj.transform.localPosition.z);
		// Within 0.002 of the target, obj is set exactly on it so the rounding in Update lands on
		// temp_date, and the flag is cleared so Update releases Interdire_Autre_Move.
		if (obj.transform.localPosition.y >= (Valeur_Max - temp_date) * Deplacement_Par_Nombre_De_Date - 0.002f) {
			obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,(Valeur_Max - temp_date) * Deplacement_Par_Nombre_De_Date, obj.transform.localPosition.z);
			DatePrecedente = false;	
			one = true;
		}
	}
	
	/// <summary>
	/// Sends each Roue slot its row: slot k (Roue_01 being 0) gets row Compteur + 3 + d, with d = k
	/// - Compteur % 7 wrapped into -3..3, so the slot whose index equals Compteur % 7 shows the
	/// current row and the others show up to three rows on each side. For Compteur 9 (% 7 = 2),
	/// Roue_03 gets row 12, Roue_04 row 13, Roue_07 row 9 and Roue_06 row 15.
	/// </summary>
	public virtual void Mise_A_Jour_Appui_Sur_Date_Precedente ()
	{
		// Compteur has to be non-negative here; C# % of a negative number is negative and matches
		// none of the default Date_ values.
		if (Compteur % 7 == Date_0) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_1) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_2) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_3) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_4) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_5) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_6) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
		}

		// Each image family is refreshed only when its first slot is assigned; every helper uses
		// the same rotation as the Roue block above.
		if (Im_1 != null) {
			MiseAJourImagePrecedente ();
		}
	
		if (Coach_Im_1 != null) {
			Coach_MiseAJourImagePrecedente ();
		}
	
		if (Coach_Chiffre_1 != null) {
			Chiffre_MiseAJourImagePrecedente ();
		}


	}
	
	/// <summary>
	/// Only raises the flag; Update calls Calage_Date_Suivante until the step completes.
	/// </summary>
	public virtual void Date_Suivante ()
	{
		DateSuivante = true;
	}
	
	/// <summary>
	/// Mirror of Calage_Date_Precedente one date forward: obj moves down until within 0.002 of the
	/// target. With Compteur 8, Max 10 and step 0.5, temp_date becomes 9 and the target y is 0.5.
	/// </summary>
	public virtual void Calage_Date_Suivante ()
	{
		if (one == true) {
			// Forward steps stop at temp_date 9, a Compteur value rather than a row index; below
			// that, temp_date becomes Compteur + 1.
			if (temp_date <= 8) {
				temp_date = Compteur + 1;
			} else {
				temp_date = 9;
			}
			one = false;
			Mise_A_Jour_Appui_Sur_Date_Suivante ();
			Texte_Fise.SendMessage ("New_String", DateFrise [Compteur + 3] [1].ToString ());
		}
		obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,Mathf.MoveTowards (obj.transform.localPosition.y, (Valeur_Max - temp_date) * Deplacement_Par_Nombre_De_Date, Speed_Calage2 * SpeedVignette * Time.deltaTime), obj.transform.localPosition.z);
		// The test is <= because obj moves downward in this direction.
		if (obj.transform.localPosition.y <= (Valeur_Max - temp_date) * Deplacement_Par_Nombre_De_Date + 0.002f) {
			obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x,(Valeur_Max - temp_date) * Deplacement_Par_Nombre_De_Date, obj.transform.localPosition.z);
			DateSuivante = false;	
			one = true;
		}
	}
	
	/// <summary>
	/// Same slot rotation as Mise_A_Jour_Appui_Sur_Date_Precedente, followed by the forward-named
	/// image helpers; called once at the start of a forward step.
	/// </summary>
	public virtual void Mise_A_Jour_Appui_Sur_Date_Suivante ()
	{
		if (Compteur % 7 == Date_0) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_1) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_2) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_3) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_4) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_5) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
		}
		if (Compteur % 7 == Date_6) {
			Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
		}
		if (Im_1 != null) {
			MiseAJourImageSUivante ();
		}
		if (Coach_Im_1 != null) {
			Coach_MiseAJourImageSUivante ();
		}
		if (Coach_Chiffre_1 != null) {
			Chiffre_MiseAJourImageSUivante ();
		}
	}
	
	/// <summary>
	/// Called from Update when Compteur changes. Positive speed, scrolling toward earlier dates,
	/// uses the Precedente image helpers and negative speed the SUivante ones; both branches send
	/// the Roue slots the same rows, and a speed of exactly 0 sends nothing.
	/// </summary>
	public virtual void Mise_A_Jour_Date ()
	{
		if (Derniere_Vitesse_Roue > 0) {
			// Slot k receives row Compteur + 3 + d with d = k - Compteur % 7 wrapped into -3..3,
			// as traced in Mise_A_Jour_Appui_Sur_Date_Precedente.
			if (Compteur % 7 == Date_0) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_1) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_2) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_3) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_4) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_5) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_6) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			}
			if (Im_1 != null) {
				MiseAJourImagePrecedente ();
			}
		
			if (Coach_Im_1 != null) {
				Coach_MiseAJourImagePrecedente ();
			}
		
			if (Coach_Chiffre_1 != null) {
				Chiffre_MiseAJourImagePrecedente ();
			}
		} else if (Derniere_Vitesse_Roue < 0) {
			// Same rotation as the positive branch.
			if (Compteur % 7 == Date_0) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_1) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_2) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_3) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_4) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_5) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
			}
			if (Compteur % 7 == Date_6) {
				Roue_05.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 2] [Texte_A_Afficher]);
				Roue_06.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 1] [Texte_A_Afficher]);
				Roue_07.SendMessage (Texte_ou_String, DateFrise [Compteur + 3] [Texte_A_Afficher]);
				Roue_01.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 1] [Texte_A_Afficher]);
				Roue_02.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 2] [Texte_A_Afficher]);
				Roue_03.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 + 3] [Texte_A_Afficher]);
				Roue_04.SendMessage (Texte_ou_String, DateFrise [Compteur + 3 - 3] [Texte_A_Afficher]);
			}
			if (Im_1 != null) {
				MiseAJourImageSUivante ();
			}
			if (Coach_Im_1 != null) {
				Coach_MiseAJourImageSUivante ();
			}
			if (Coach_Chiffre_1 != null) {
				Chiffre_MiseAJourImageSUivante ();
			}
		}
	}
	
	/// <summary>
	/// Sets the Im slots' sprites from column 2 with the same rotation as the Roue slots; Compteur
	/// 3 (% 7 = 3) puts row 6's sprite on Im_4 and row 3's on Im_1.
	/// </summary>
	public virtual void MiseAJourImagePrecedente ()
	{
		if (Compteur % 7 == Date_0) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
		}
		if (Compteur % 7 == Date_1) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
		}
		if (Compteur % 7 == Date_2) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
		}
		if (Compteur % 7 == Date_3) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
		}
		if (Compteur % 7 == Date_4) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
		}
		if (Compteur % 7 == Date_5) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
		}
		if (Compteur % 7 == Date_6) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
		}
	}
	
	/// <summary>
	/// Same mapping as MiseAJourImagePrecedente; used when scrolling toward later dates or stepping
	/// forward.
	/// </summary>
	public virtual void MiseAJourImageSUivante ()
	{
		if (Compteur % 7 == Date_0) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
		}
		if (Compteur % 7 == Date_1) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
		}
		if (Compteur % 7 == Date_2) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
		}
		if (Compteur % 7 == Date_3) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
		}
		if (Compteur % 7 == Date_4) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
		}
		if (Compteur % 7 == Date_5) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
		}
		if (Compteur % 7 == Date_6) {
			Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [2]);
			Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [2]);
			Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [2]);
			Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [2]);
			Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [2]);
			Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [2]);
			Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [2]);
		}
	}
	
	/// <summary>
	/// Column 3 for the Coach_Im slots, same rotation; rows of unlocked mini-games hold Defi_I_
	/// followed by their number after Start, the others keep Transparent.
	/// </summary>
	public virtual void Coach_MiseAJourImagePrecedente ()
	{
		if (Compteur % 7 == Date_0) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
		}
		if (Compteur % 7 == Date_1) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
		}
		if (Compteur % 7 == Date_2) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
		}
		if (Compteur % 7 == Date_3) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
		}
		if (Compteur % 7 == Date_4) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
		}
		if (Compteur % 7 == Date_5) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
		}
		if (Compteur % 7 == Date_6) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
		}
	}
	
	/// <summary>
	/// Same mapping as Coach_MiseAJourImagePrecedente.
	/// </summary>
	public virtual void Coach_MiseAJourImageSUivante ()
	{
		if (Compteur % 7 == Date_0) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
		}
		if (Compteur % 7 == Date_1) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
		}
		if (Compteur % 7 == Date_2) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
		}
		if (Compteur % 7 == Date_3) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
		}
		if (Compteur % 7 == Date_4) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
		}
		if (Compteur % 7 == Date_5) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
		}
		if (Compteur % 7 == Date_6) {
			Coach_Im_5.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 2] [3]);
			Coach_Im_6.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 1] [3]);
			Coach_Im_7.SendMessage ("OtherSprite", DateFrise [Compteur + 3] [3]);
			Coach_Im_1.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 1] [3]);
			Coach_Im_2.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 2] [3]);
			Coach_Im_3.SendMessage ("OtherSprite", DateFrise [Compteur + 3 + 3] [3]);
			Coach_Im_4.SendMessage ("OtherSprite", DateFrise [Compteur + 3 - 3] [3]);
		}
	}
	
	/// <summary>
	/// Sends column 4 of each row, which is Non_Debloqué, 0 or the mini-game number written by
	/// Start, to the Coach_Chiffre labels through New_Text_Chiffre_Coach, with the same rotation as
	/// the Roue slots.
	/// </summary>
	public virtual void Chiffre_MiseAJourImagePrecedente ()
	{
		if (Compteur % 7 == Date_0) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
		}
		if (Compteur % 7 == Date_1) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
		}
		if (Compteur % 7 == Date_2) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
		}
		if (Compteur % 7 == Date_3) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
		}
		if (Compteur % 7 == Date_4) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
		}
		if (Compteur % 7 == Date_5) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
		}
		if (Compteur % 7 == Date_6) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
		}
	}
	
	/// <summary>
	/// Same mapping as Chiffre_MiseAJourImagePrecedente.
	/// </summary>
	public virtual void Chiffre_MiseAJourImageSUivante ()
	{
		if (Compteur % 7 == Date_0) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
		}
		if (Compteur % 7 == Date_1) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
		}
		if (Compteur % 7 == Date_2) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
		}
		if (Compteur % 7 == Date_3) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
		}
		if (Compteur % 7 == Date_4) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
		}
		if (Compteur % 7 == Date_5) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
		}
		if (Compteur % 7 == Date_6) {
			Coach_Chiffre_5.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 2] [4]);
			Coach_Chiffre_6.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 1] [4]);
			Coach_Chiffre_7.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3] [4]);
			Coach_Chiffre_1.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 1] [4]);
			Coach_Chiffre_2.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 2] [4]);
			Coach_Chiffre_3.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 + 3] [4]);
			Coach_Chiffre_4.SendMessage ("New_Text_Chiffre_Coach", DateFrise [Compteur + 3 - 3] [4]);
		}
	}
	
	/// <summary>
	/// Starts the mini-game for the current date: Compteur 0 loads Structure_Jeu/Defis/Mini_Game_1,
	/// matching the rows Start unlocks, and Instantiate throws when no prefab exists at that path.
	/// The number is stored under Mini_Epreuve_En_Cours and the timeline is paused.
	/// </summary>
	public virtual void Jouer_Mini_Game ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_" + (Compteur + 1), typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", Compteur + 1);
		// PauseFrise toggles, so this pauses only when the timeline was running.
		this.PauseFrise ();
	}
	
	/// <summary>
	/// Fixed-number variant: loads Mini_Game_1 and records 1, without pausing the timeline as
	/// Jouer_Mini_Game does; the variants below follow the same pattern for 2 to 10.
	/// </summary>
	public virtual void Jouer_Mini_Game_1 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_1", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 1);
	}
	
	public virtual void Jouer_Mini_Game_2 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_2", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 2);
	}
	
	public virtual void Jouer_Mini_Game_3 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_3", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 3);
	}
	
	public virtual void Jouer_Mini_Game_4 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_4", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 4);
	}
	
	public virtual void Jouer_Mini_Game_5 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_5", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 5);
	}
	
	public virtual void Jouer_Mini_Game_6 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_6", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 6);
	}
	
	public virtual void Jouer_Mini_Game_7 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_7", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 7);
	}
	
	public virtual void Jouer_Mini_Game_8 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_8", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 8);
	}
	
	public virtual void Jouer_Mini_Game_9 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_9", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 9);
	}
	
	/// <summary>
	/// Last fixed variant; the unlock loop in Start also stops at 10.
	/// </summary>
	public virtual void Jouer_Mini_Game_10 ()
	{
		GameObject Mini_Jeu = (GameObject)Object.Instantiate (Resources.Load ("Structure_Jeu/Defis/Mini_Game_10", typeof (GameObject)));
		PlayerPrefs.SetInt ("Mini_Epreuve_En_Cours", 10);
	}
}
