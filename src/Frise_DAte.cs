/*
 * Turns a slider value into a whole year between Debut and Fin, shows it through Cursor, and
 * judges it against Bonne_Reponse within a tolerance. Value stores date_, which
 * VerifierBonneReponse later reads. Value calls in the first 0.2 seconds after Start are ignored.
 * The verdict goes by SendMessage to the object named Gestionnaire_Quiz.
 */
using UnityEngine;
using System.Collections;

public class Frise_DAte : MonoBehaviour {
	public float date_;
	public GameObject Cursor;
	public float Debut=1900;
	public float Fin=2014;
	public bool b_Start;
	public float Bonne_Reponse=1967;
	public GameObject Slider;
	public float Slider_Init_Pos;
	public int approximation=5;
	public string Canard_String="Petite erreur à ";
	public string Poule_String=" ans.\n\n";


	// Use this for initialization
	public IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		b_Start=true;
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	public void Value (float i) {
		if (b_Start) {	
			// For example, i = 0.5 gives 1900 + Round(57) = 1957.
			date_ = Debut + Mathf.Round(i*(Fin-Debut));
			Cursor.SendMessage("NewText", date_);
		}
		
	}  
	public void VerifierBonneReponse () {
		// The range is inclusive, so with approximation 5 any date from 1962 to 1972 counts as
		// right.
		if (Bonne_Reponse >= date_-approximation && Bonne_Reponse <= date_+approximation) {
			GameObject GestionnaireQuiz = GameObject.Find("Gestionnaire_Quiz");
			// A non-zero gap sends the _PlusDiff message with the gap in years; an exact match
			// sends the plain one.
			if (Mathf.Abs(Bonne_Reponse - date_) > 0) {
				string message = Canard_String+Mathf.Abs(Bonne_Reponse - date_)+Poule_String;
				GestionnaireQuiz.SendMessage("AfficherBonneReponse_PlusDiff",message);
			}
			else {GestionnaireQuiz.SendMessage("AfficherBonneReponse");}
		}
		else {
			GameObject GestionnaireQuiz = GameObject.Find("Gestionnaire_Quiz");
			if (Mathf.Abs(Bonne_Reponse - date_) > 0) {
				string message = Canard_String+Mathf.Abs(Bonne_Reponse - date_)+Poule_String;
				GestionnaireQuiz.SendMessage("AfficherMauvaiseReponse_PlusDiff",message);
			}
			else {GestionnaireQuiz.SendMessage("AfficherMauvaiseReponse");}
		}
	}
}
