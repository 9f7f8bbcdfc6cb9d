/*
 * Lets the player drag a half-circle dial to split 100 percent between two texts in the quiz
 * mini-game, then grades the choice. StartMiniGAme turns on Update's input handling. While the
 * mouse is held over a collider, the object's z rotation follows the pointer, and Texte_F and
 * Texte_H receive complementary percentages. End_Mini_Game compares pourcentage_F with
 * Bonne_Reponse and sends a right or wrong answer message to the object named Gestionnaire_Quiz.
 */
using UnityEngine;

[System.Serializable]
public class Frise_rott : MonoBehaviour
{
	
	
	public float angle;
	public int pourcentage_F;
	public GameObject Texte_F;
	public int pourcentage_H;
	public GameObject Texte_H;
	public float Limite_Souris = 166.7f;
	
	public GameObject Cercle_Femme_2;
	
	////Fin du quiz
	
	public GameObject obj_ManagerJeu;
	
	/// <summary>
	/// Expected pourcentage_F. A choice within 10 points either way counts as right.
	/// </summary>
	public float Bonne_Reponse = 10;
	
	public bool bool_Limite_Clic_Basse;

    //////////Mini Game

    public bool On;
    /// <summary>
    /// Gates all of Update; only StartMiniGAme sets it in this script.
    /// </summary>
    public bool OnDeux;

    /////text pourcentage

    public string Canard_String = "Vous aviez la bonne réponse à ";
    public string Poule_String = "% près.\n\n";

    //// fonction start

    public void StartMiniGAme()
    {

        OnDeux = true;

    }

    public virtual void Update()
    {
        if (OnDeux)
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit, 100))
                Debug.DrawLine(ray.origin, hit.point);

            // A press on Collider_Cam clears On, so the dial stops following the pointer until the
            // button is released.
            if (Physics.Raycast(ray, out hit, 100) && Input.GetMouseButtonDown(0) && hit.collider.transform.name == "Collider_Cam")
            {
                bool_Limite_Clic_Basse = false;
                On = false;

            }


            // Any release turns On back on, so the next held click rotates the dial again. A held
            // click on Valider_Camembert leaves the angle unchanged.
            if (Input.GetMouseButtonUp(0))
                On = true;

            if (On)
            {

                if (Physics.Raycast(ray, out hit, 100) && Input.GetMouseButton(0) && hit.collider.transform.name == "Valider_Camembert")
                {
                }

                else if (Physics.Raycast(ray, out hit, 100) && Input.GetMouseButton(0))
                {

                    Vector3 dir2 = Camera.main.WorldToScreenPoint(transform.position);
                    Vector3 dir = Input.mousePosition - dir2;

                    // Below Limite_Souris, an angle already over 90 is pinned to 179.9 and one
                    // under 10 is pinned to 0, so the dial stays in its upper half. Otherwise the
                    // angle follows the pointer's direction from the object's screen position.
                    if (hit.point.y < Limite_Souris && angle > 90) // Haut limit
                        angle = 179.9f;
                    else if (hit.point.y < Limite_Souris && angle < 10) //Bas limite
                        angle = 0;
                    else
                        angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;


                    transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));

                }

                if (angle < 90)// Cercle
                    Cercle_Femme_2.renderer.enabled = true;
                else
                    Cercle_Femme_2.renderer.enabled = false;


				// Maps 0–180 degrees to percentages. Angle 45 gives round(45*100/180) = 25, so H
				// shows 25 and F shows 75; the two always sum to 100.
				pourcentage_F = (int)(100 - Mathf.Round ((angle * 100)/180));
				Texte_F.SendMessage("Poucentage", pourcentage_F);
				
				pourcentage_H = (int)(Mathf.Round ((angle * 100)/180));
				Texte_H.SendMessage("Poucentage", pourcentage_H);
					
			}
		}
	}

    public void End_Mini_Game()
    {

        // With Bonne_Reponse 10, any pourcentage_F from 0 to 20 is graded right.
        if (Bonne_Reponse - pourcentage_F <= 10 && Bonne_Reponse - pourcentage_F >= -10)
        {

            GameObject Gestionnaire_Quiz;
            Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");

            // A non-zero gap sends the text built from Canard_String, the gap and Poule_String. An
            // exact match sends the plain message.
            if (Mathf.Abs(Bonne_Reponse - pourcentage_F) > 0)
            {
                string message = Canard_String + Mathf.Abs(Bonne_Reponse - pourcentage_F).ToString() + Poule_String;

                Gestionnaire_Quiz.SendMessage("AfficherBonneReponse_PlusDiff", message);
            }
            else
                Gestionnaire_Quiz.SendMessage("AfficherBonneReponse");

        }
        else
        {
            GameObject Gestionnaire_Quiz;
            Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");

            if (Mathf.Abs(Bonne_Reponse - pourcentage_F) > 0)
            {
                string message = Canard_String + Mathf.Abs(Bonne_Reponse - pourcentage_F).ToString() + Poule_String;

                Gestionnaire_Quiz.SendMessage("AfficherMauvaiseReponse_PlusDiff", message);
            }
            else
                Gestionnaire_Quiz.SendMessage("AfficherMauvaiseReponse");


        }
    }

}
