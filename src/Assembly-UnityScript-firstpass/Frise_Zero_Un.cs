/*
 * Runs a touch-driven date wheel for a quiz. Vertical swipes set a signed speed that slides obj's
 * local y between 0 and TailleBarre. Each frame that position becomes an integer year, Compteur,
 * which runs from Valeur_Max at y 0 down to Valeur_Min at y 5. Seven row objects are wrapped
 * around a 3.5-unit band from the same position, and when the year changes Mise_A_Jour_Date
 * relabels them and a click plays. Once the finger lifts, the speed decays and Calage_Date snaps
 * obj onto the exact spot for the current year; VerifierBonneReponse_Roue then grades Compteur
 * against Bonne_Reponse through the Gestionnaire_Quiz object.
 */
using System;
using UnityEngine;

[Serializable]
public class Frise_Zero_Un : MonoBehaviour {
	/// <summary>
	/// Cap on the vertical touch delta taken per frame; 40% and 60% of it are also the thresholds
	/// for damping the speed in Update.
	/// </summary>
	public int ValeurMax_touchDeltaPosition = 40;
	/// <summary>
	/// Signed wheel speed: positive moves obj toward TailleBarre (earlier years), negative toward 0
	/// (later years), scaled by SpeedVignette per second.
	/// </summary>
	public float Derniere_Vitesse_Roue;
	public float SpeedVignette = 10f;
	/// <summary>
	/// obj's local y is the one stored wheel position; Compteur and every row position are
	/// recomputed from it each frame.
	/// </summary>
	public GameObject obj;
	public GameObject roue;
	public float Degre_Roue;
	public int Compteur;
	public int Millier;
	public int Centaine;
	public int Dixaine;
	public int Unite;
	public float Valeur_Min;
	public float Valeur_Max;
	public GameObject Roue_01;
	public GameObject Roue_02;
	public GameObject Roue_03;
	public GameObject Roue_04;
	public GameObject Roue_05;
	public GameObject Roue_06;
	public GameObject Roue_07;
	public float target;
	/// <summary>
	/// Last nonzero direction of the drag; Calage_Date reads it to pick which speed bound ends the
	/// glide.
	/// </summary>
	public int dir = 1;
	public bool Stop_Moving;
	public float Check;
	public int Last_Compteur;
	public bool Release_Roue;
	/// <summary>
	/// Speed units removed per second while the wheel coasts after release.
	/// </summary>
	public float speedRelease = 20f;
	public bool Cale;
	public int Bonne_Reponse = 1967;
	/// <summary>
	/// Local y distance for one year; Start recomputes it as 0.5 / vit.
	/// </summary>
	public float Deplacement_Par_Nombre_De_Date = 10f;
	public float vit = 10f;
	/// <summary>
	/// Update's year formula hard-codes 0.2, so y = TailleBarre maps to Valeur_Min only while this
	/// stays 5.
	/// </summary>
	public float TailleBarre = 5;
	public int Roue_Cas;
	/// <summary>
	/// Remainders of Compteur modulo 7 that Mise_A_Jour_Date matches to decide which row shows the
	/// current year.
	/// </summary>
	public int Date_0 = 0;
	public int Date_1 = 1;
	public int Date_2 = 2;
	public int Date_3 = 3;
	public int Date_4 = 4;
	public int Date_5 = 5;
	public int Date_6 = 6;
	/// <summary>
	/// Inclusive tolerance in years for counting an answer as good.
	/// </summary>
	public int approximation = 5;
	public string Canard_String = "Vous vous êtes trompé de ";
	public string Poule_String = " ans.\n\n";
	public AudioClip a_Roue;
	public virtual void Start ()
	{
		// Splits Valeur_Min into thousands, hundreds, tens and units; Update overwrites these from
		// Compteur every frame.
		Millier = (int)(this.Valeur_Min/1000%10);
		Centaine = (int)(this.Valeur_Min/100%10);
		Dixaine = (int)(this.Valeur_Min/10%10);
		Unite = (int)(this.Valeur_Min%10);
		// With Valeur_Min 1900 and Valeur_Max 2000, vit is 10 and the step is 0.05, so one year
		// moves vit * y by 0.5, exactly one row spacing.
		vit = (this.Valeur_Max-this.Valeur_Min)/10;
		Deplacement_Par_Nombre_De_Date = 0.5f/vit;
	}
	
	   public virtual void VerifierBonneReponse_Roue ()
	{
		// With Bonne_Reponse 1967, approximation 5 and Compteur 1970, the gap is 3, so the
		// good-answer message carrying that gap is sent.
		if (Bonne_Reponse>=Compteur-approximation && Bonne_Reponse<=Compteur+approximation) {
			GameObject gestionnaire;
			string message;
			GameObject gestionnaireExact;
			if (Mathf.Abs(Bonne_Reponse-Compteur)>0) {
				gestionnaire = GameObject.Find("Gestionnaire_Quiz");
				message = Canard_String+Mathf.Abs(Bonne_Reponse-Compteur).ToString()+Poule_String;
				gestionnaire.SendMessage("AfficherBonneReponse_PlusDiff",message);
			}
			else
			{
				gestionnaireExact = GameObject.Find("Gestionnaire_Quiz");
				gestionnaireExact.SendMessage("AfficherBonneReponse");
			}
		}
		else {
			GameObject gestionnaire;
			string message;
			GameObject gestionnaireExact;
			if (Mathf.Abs(Bonne_Reponse-Compteur)>0) {
				gestionnaire = GameObject.Find("Gestionnaire_Quiz");
				message = Canard_String+Mathf.Abs(Bonne_Reponse-Compteur).ToString()+Poule_String;
				gestionnaire.SendMessage("AfficherMauvaiseReponse_PlusDiff",message);
			}
			else
			{
				gestionnaireExact = GameObject.Find("Gestionnaire_Quiz");
				gestionnaireExact.SendMessage("AfficherMauvaiseReponse");
			}
		}
	}
	
	public virtual void Update ()
	{
		int i = 0;
		Vector2 delta = default(Vector2);
		while (i<Input.touchCount) {
			Ray rayon = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			// A new touch stops any coast and clears the snap flag, so the finger takes direct
			// control.
			if (Input.GetTouch(i).phase==TouchPhase.Began) {
				Derniere_Vitesse_Roue = 0;
				Release_Roue = false;
				Cale = false;
			}
			if (Input.GetTouch(i).phase==TouchPhase.Moved) {
				delta = Input.GetTouch(i).deltaPosition;
				// Clamps delta.y to the range -ValeurMax_touchDeltaPosition to
				// +ValeurMax_touchDeltaPosition.
				if (delta.y>ValeurMax_touchDeltaPosition && delta.y>0) {
					delta.y = ValeurMax_touchDeltaPosition;
				}
				if (delta.y<-ValeurMax_touchDeltaPosition && delta.y<0) {
					delta.y = -ValeurMax_touchDeltaPosition;
				}
				if (!Release_Roue) {
					// Small moves are damped. With the cap at 40, a delta of 10 gives speed 5, 20
					// gives 14, and 35 is used as is.
					if (Mathf.Abs(delta.y)<ValeurMax_touchDeltaPosition*0.4f) {
						Derniere_Vitesse_Roue = delta.y*0.5f;
					}
					else if (Mathf.Abs(delta.y)<ValeurMax_touchDeltaPosition*0.6f) {
						Derniere_Vitesse_Roue = delta.y*0.7f;
					}
					else
					{
						Derniere_Vitesse_Roue = delta.y;
					}
					// dir keeps its last value when the speed is zero.
					if (Derniere_Vitesse_Roue<0) {
						dir = -1;
					}
					if (Derniere_Vitesse_Roue>0) {
						dir = 1;
					}
				}
			}
			if (Input.GetTouch(i).phase==TouchPhase.Ended) {
				Release_Roue = true;
				// delta only holds a value if a Moved touch earlier in this same frame set it;
				// otherwise it is still zero here.
				if (Mathf.Abs(delta.y)<1) {
					Cale = true;
				}
			}
			i++;
		}
		// A release with no speed left ends the coast at once.
		if (Release_Roue && Derniere_Vitesse_Roue==0) {
			Release_Roue = false;
		}
		if (Release_Roue) {
			// While coasting, the speed decays toward zero and snapping is requested every frame;
			// Calage_Date takes over only once the speed is under 1 in magnitude.
			Derniere_Vitesse_Roue = Mathf.MoveTowards(Derniere_Vitesse_Roue,0,speedRelease*Time.deltaTime);
			Cale = true;
		}
		// Cale stays set until the next touch begins, so obj keeps being pulled onto the current
		// year's position.
		if (Cale) {
			Calage_Date();
		}
		if (Derniere_Vitesse_Roue<0) {
			// The step is made positive by the negated speed; MoveTowards stops exactly at 0, so y
			// cannot overshoot the Valeur_Max end.
			float posY = Mathf.MoveTowards(this.obj.transform.localPosition.y,0,Derniere_Vitesse_Roue*-SpeedVignette*Time.deltaTime);
			Vector3 position = this.obj.transform.localPosition;
			position.y = posY;
			this.obj.transform.localPosition = position;
		}
		else if (Derniere_Vitesse_Roue>0) {
			// Stops exactly at TailleBarre, the Valeur_Min end.
			float posY = Mathf.MoveTowards(this.obj.transform.localPosition.y,TailleBarre,Derniere_Vitesse_Roue*SpeedVignette*Time.deltaTime);
			Vector3 position = this.obj.transform.localPosition;
			position.y = posY;
			this.obj.transform.localPosition = position;
		}
		// Rows sit 0.5 apart and wrap modulo 3.5. With vit 10 and y 0.12, Roue_01 is at 1.2,
		// Roue_05 at 3.2 and Roue_06 wraps from 3.7 to 0.2.
		float y01 = vit*this.obj.transform.localPosition.y%3.5f;
		Vector3 pos01 = Roue_01.transform.localPosition;
		pos01.y = y01;
		Roue_01.transform.localPosition = pos01;
		float y02 = (0.5f+vit*this.obj.transform.localPosition.y)%3.5f;
		Vector3 pos02 = Roue_02.transform.localPosition;
		pos02.y = y02;
		Roue_02.transform.localPosition = pos02;
		float y03 = (1+vit*this.obj.transform.localPosition.y)%3.5f;
		Vector3 pos03 = Roue_03.transform.localPosition;
		pos03.y = y03;
		Roue_03.transform.localPosition = pos03;
		float y04 = (1.5f+vit*this.obj.transform.localPosition.y)%3.5f;
		Vector3 pos04 = Roue_04.transform.localPosition;
		pos04.y = y04;
		Roue_04.transform.localPosition = pos04;
		float y05 = (2+vit*this.obj.transform.localPosition.y)%3.5f;
		Vector3 pos05 = Roue_05.transform.localPosition;
		pos05.y = y05;
		Roue_05.transform.localPosition = pos05;
		float y06 = (2.5f+vit*this.obj.transform.localPosition.y)%3.5f;
		Vector3 pos06 = Roue_06.transform.localPosition;
		pos06.y = y06;
		Roue_06.transform.localPosition = pos06;
		float y07 = (3+vit*this.obj.transform.localPosition.y)%3.5f;
		Vector3 pos07 = Roue_07.transform.localPosition;
		pos07.y = y07;
		Roue_07.transform.localPosition = pos07;
		// y 0 gives Valeur_Max and y 5 gives Valeur_Min. With 1900 to 2000 and y 0.12, round(2.4)
		// = 2, so Compteur is 1998.
		Compteur = (int)(Valeur_Max-Mathf.Round(this.obj.transform.localPosition.y*0.2f*(Valeur_Max-Valeur_Min)));
		Millier = Compteur/1000%10;
		Centaine = Compteur/100%10;
		Dixaine = Compteur/10%10;
		Unite = Compteur%10;
		// Relabelling and the click run only on the frame the integer year changes; the click is
		// skipped while the previous one is still playing.
		if (Last_Compteur!=Compteur) {
			Mise_A_Jour_Date();
			if (!this.audio.isPlaying) {
				this.audio.PlayOneShot(a_Roue);
			}
		}
		Last_Compteur = Compteur;
	}
	
	public virtual void Calage_Date ()
	{
		// The snap starts only once the speed has fallen below 1 in the current direction; a
		// faster release keeps coasting first.
		if (Derniere_Vitesse_Roue<1 && dir==1) {
			// Target is the exact y for the current Compteur, (Valeur_Max - Compteur) *
			// Deplacement_Par_Nombre_De_Date, approached at 5 * SpeedVignette units per second.
			float posY = Mathf.MoveTowards(this.obj.transform.localPosition.y,(Valeur_Max-Compteur)*Deplacement_Par_Nombre_De_Date,5*SpeedVignette*Time.deltaTime);
			Vector3 position = this.obj.transform.localPosition;
			position.y = posY;
			this.obj.transform.localPosition = position;
			// Zeroing the speed skips Update's free movement, and Cale then keeps this snap
			// running on later frames.
			Derniere_Vitesse_Roue = 0;
			Release_Roue = false;
		}
		if (Derniere_Vitesse_Roue>-1 && dir==-1) {
			float posY = Mathf.MoveTowards(this.obj.transform.localPosition.y,(Valeur_Max-Compteur)*Deplacement_Par_Nombre_De_Date,5*SpeedVignette*Time.deltaTime);
			Vector3 position = this.obj.transform.localPosition;
			position.y = posY;
			this.obj.transform.localPosition = position;
			Derniere_Vitesse_Roue = 0;
			Release_Roue = false;
		}
	}
	
	public virtual void Mise_A_Jour_Date ()
	{
		// Relabelling needs a nonzero speed, so year changes made while Calage_Date is snapping
		// (speed zero) send no labels.
		if (Derniere_Vitesse_Roue>0) {
			// Row n always shows years whose remainder modulo 7 is n - 1, with three years on
			// either side. For 1967, where 1967 % 7 is 0, Roue_01 through Roue_04 show 1967 to
			// 1970 and Roue_05 through Roue_07 show 1964 to 1966.
			if (Compteur%7==Date_0) {
				Roue_05.SendMessage("NewText_Roue",Compteur-3);
				Roue_06.SendMessage("NewText_Roue",Compteur-2);
				Roue_07.SendMessage("NewText_Roue",Compteur-1);
				Roue_01.SendMessage("NewText_Roue",Compteur);
				Roue_02.SendMessage("NewText_Roue",Compteur+1);
				Roue_03.SendMessage("NewText_Roue",Compteur+2);
				Roue_04.SendMessage("NewText_Roue",Compteur+3);
			}
			if (Compteur%7==Date_1) {
				Roue_05.SendMessage("NewText_Roue",Compteur+3);
				Roue_06.SendMessage("NewText_Roue",Compteur-3);
				Roue_07.SendMessage("NewText_Roue",Compteur-2);
				Roue_01.SendMessage("NewText_Roue",Compteur-1);
				Roue_02.SendMessage("NewText_Roue",Compteur);
				Roue_03.SendMessage("NewText_Roue",Compteur+1);
				Roue_04.SendMessage("NewText_Roue",Compteur+2);
			}
			if (Compteur%7==Date_2) {
				Roue_05.SendMessage("NewText_Roue",Compteur+2);
				Roue_06.SendMessage("NewText_Roue",Compteur+3);
				Roue_07.SendMessage("NewText_Roue",Compteur-3);
				Roue_01.SendMessage("NewText_Roue",Compteur-2);
				Roue_02.SendMessage("NewText_Roue",Compteur-1);
				Roue_03.SendMessage("NewText_Roue",Compteur);
				Roue_04.SendMessage("NewText_Roue",Compteur+1);
			}
			if (Compteur%7==Date_3) {
				Roue_05.SendMessage("NewText_Roue",Compteur+1);
				Roue_06.SendMessage("NewText_Roue",Compteur+2);
				Roue_07.SendMessage("NewText_Roue",Compteur+3);
				Roue_01.SendMessage("NewText_Roue",Compteur-3);
				Roue_02.SendMessage("NewText_Roue",Compteur-2);
				Roue_03.SendMessage("NewText_Roue",Compteur-1);
				Roue_04.SendMessage("NewText_Roue",Compteur);
			}
			if (Compteur%7==Date_4) {
				Roue_05.SendMessage("NewText_Roue",Compteur);
				Roue_06.SendMessage("NewText_Roue",Compteur+1);
				Roue_07.SendMessage("NewText_Roue",Compteur+2);
				Roue_01.SendMessage("NewText_Roue",Compteur+3);
				Roue_02.SendMessage("NewText_Roue",Compteur-3);
				Roue_03.SendMessage("NewText_Roue",Compteur-2);
				Roue_04.SendMessage("NewText_Roue",Compteur-1);
			}
			if (Compteur%7==Date_5) {
				Roue_05.SendMessage("NewText_Roue",Compteur-1);
				Roue_06.SendMessage("NewText_Roue",Compteur);
				Roue_07.SendMessage("NewText_Roue",Compteur+1);
				Roue_01.SendMessage("NewText_Roue",Compteur+2);
				Roue_02.SendMessage("NewText_Roue",Compteur+3);
				Roue_03.SendMessage("NewText_Roue",Compteur-3);
				Roue_04.SendMessage("NewText_Roue",Compteur-2);
			}
			if (Compteur%7==Date_6) {
				Roue_05.SendMessage("NewText_Roue",Compteur-2);
				Roue_06.SendMessage("NewText_Roue",Compteur-1);
				Roue_07.SendMessage("NewText_Roue",Compteur);
				Roue_01.SendMessage("NewText_Roue",Compteur+1);
				Roue_02.SendMessage("NewText_Roue",Compteur+2);
				Roue_03.SendMessage("NewText_Roue",Compteur+3);
				Roue_04.SendMessage("NewText_Roue",Compteur-3);
			}
		}
		else if (Derniere_Vitesse_Roue<0) {
			// A negative Compteur gives a negative remainder in C#, which matches none of the
			// default Date values, so no row is relabelled.
			if (Compteur%7==Date_0) {
				Roue_05.SendMessage("NewText_Roue",Compteur-3);
				Roue_06.SendMessage("NewText_Roue",Compteur-2);
				Roue_07.SendMessage("NewText_Roue",Compteur-1);
				Roue_01.SendMessage("NewText_Roue",Compteur);
				Roue_02.SendMessage("NewText_Roue",Compteur+1);
				Roue_03.SendMessage("NewText_Roue",Compteur+2);
				Roue_04.SendMessage("NewText_Roue",Compteur+3);
			}
			if (Compteur%7==Date_1) {
				Roue_05.SendMessage("NewText_Roue",Compteur+3);
				Roue_06.SendMessage("NewText_Roue",Compteur-3);
				Roue_07.SendMessage("NewText_Roue",Compteur-2);
				Roue_01.SendMessage("NewText_Roue",Compteur-1);
				Roue_02.SendMessage("NewText_Roue",Compteur);
				Roue_03.SendMessage("NewText_Roue",Compteur+1);
				Roue_04.SendMessage("NewText_Roue",Compteur+2);
			}
			if (Compteur%7==Date_2) {
				Roue_05.SendMessage("NewText_Roue",Compteur+2);
				Roue_06.SendMessage("NewText_Roue",Compteur+3);
				Roue_07.SendMessage("NewText_Roue",Compteur-3);
				Roue_01.SendMessage("NewText_Roue",Compteur-2);
				Roue_02.SendMessage("NewText_Roue",Compteur-1);
				Roue_03.SendMessage("NewText_Roue",Compteur);
				Roue_04.SendMessage("NewText_Roue",Compteur+1);
			}
			if (Compteur%7==Date_3) {
				Roue_05.SendMessage("NewText_Roue",Compteur+1);
				Roue_06.SendMessage("NewText_Roue",Compteur+2);
				Roue_07.SendMessage("NewText_Roue",Compteur+3);
				Roue_01.SendMessage("NewText_Roue",Compteur-3);
				Roue_02.SendMessage("NewText_Roue",Compteur-2);
				Roue_03.SendMessage("NewText_Roue",Compteur-1);
				Roue_04.SendMessage("NewText_Roue",Compteur);
			}
			if (Compteur%7==Date_4) {
				Roue_05.SendMessage("NewText_Roue",Compteur);
				Roue_06.SendMessage("NewText_Roue",Compteur+1);
				Roue_07.SendMessage("NewText_Roue",Compteur+2);
				Roue_01.SendMessage("NewText_Roue",Compteur+3);
				Roue_02.SendMessage("NewText_Roue",Compteur-3);
				Roue_03.SendMessage("NewText_Roue",Compteur-2);
				Roue_04.SendMessage("NewText_Roue",Compteur-1);
			}
			if (Compteur%7==Date_5) {
				Roue_05.SendMessage("NewText_Roue",Compteur-1);
				Roue_06.SendMessage("NewText_Roue",Compteur);
				Roue_07.SendMessage("NewText_Roue",Compteur+1);
				Roue_01.SendMessage("NewText_Roue",Compteur+2);
				Roue_02.SendMessage("NewText_Roue",Compteur+3);
				Roue_03.SendMessage("NewText_Roue",Compteur-3);
				Roue_04.SendMessage("NewText_Roue",Compteur-2);
			}
			if (Compteur%7==Date_6) {
				Roue_05.SendMessage("NewText_Roue",Compteur-2);
				Roue_06.SendMessage("NewText_Roue",Compteur-1);
				Roue_07.SendMessage("NewText_Roue",Compteur);
				Roue_01.SendMessage("NewText_Roue",Compteur+1);
				Roue_02.SendMessage("NewText_Roue",Compteur+2);
				Roue_03.SendMessage("NewText_Roue",Compteur+3);
				Roue_04.SendMessage("NewText_Roue",Compteur-3);
			}
		}
	}
}
