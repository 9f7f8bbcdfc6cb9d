/*
 * Turns a vertical touch swipe into stepped rotation of obj around x, counting the steps in
 * Compteur_Date. Start sends New_Value 0 to every object tagged Chiffres. Each frame, Update takes
 * the touch delta, clamps it, picks a direction and moves AngleActuelle toward Next_Valeur. Each
 * time the angle reaches that target, the target shifts by 36 degrees and the counter changes by
 * one. OnMouseDrag only logs mouse directions and raises mvt_Up.
 */
using UnityEngine;

[System.Serializable]
public class Frise_touch : MonoBehaviour
{
	public int Compteur = 0;
	public float Timer;
	public float VitesseSlide;
	public GameObject obj;
	
	public bool mvt_Up;
	public int SpeedVignette = 10;
	
	public float Derniere_Vitesse_Roue;
	public bool Release_Roue;
	public float Speed_Release = 5;
	
	public int ValeurMax_touchDeltaPosition = 40;
	public float valeur_Min_Roue;
	public float valeur_Max_Roue = 100;
	
	//////////
	
	public int num;
	public float AngleActuelle;
	public int Next_Valeur;
	public int Compteur_Date;
	public string Sens_De_La_Roue = "Augmente";
	public string last_Direction;
	
	
	public virtual void Start () 
	{
		//on trouve
		GameObject[] Objs = GameObject.FindGameObjectsWithTag("Chiffres");
		
		foreach (GameObject go in Objs)
		
		go.SendMessage("New_Value", 0);
	}

	public virtual void Update ()
    {
        // Stays zero on frames with no moving touch, which sets the direction to Neutre. With
        // several moving touches, the last one wins.
        Vector2 touchDeltaPosition = new Vector2();

        for (var i = 0; i < Input.touchCount; i++)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
            RaycastHit hit = new RaycastHit();

            if (Input.GetTouch(i).phase == TouchPhase.Moved)
            {
                touchDeltaPosition = Input.GetTouch(i).deltaPosition;
                //max valeur de  40 le problème et quil y a des valeur en plus.

                if (touchDeltaPosition.y > ValeurMax_touchDeltaPosition && touchDeltaPosition.y > 0)
                    touchDeltaPosition.y = ValeurMax_touchDeltaPosition;

                // Together with the check above, this clamps the delta to
                // ±ValeurMax_touchDeltaPosition, so 55 becomes 40 and -55 becomes -40.
                if (touchDeltaPosition.y < -ValeurMax_touchDeltaPosition && touchDeltaPosition.y < 0)
                    touchDeltaPosition.y = -ValeurMax_touchDeltaPosition;

                Derniere_Vitesse_Roue = touchDeltaPosition.y;
            }
            if (Input.GetTouch(i).phase == TouchPhase.Ended)

                Release_Roue = true;

        }

        //Sens de la roue

        if (touchDeltaPosition.y == 0)
            Sens_De_La_Roue = "Neutre";

        else if (touchDeltaPosition.y < 0)
            Sens_De_La_Roue = "Augmente";

        else if (touchDeltaPosition.y > 0 && last_Direction == "Neutre")// y'a que la première fois que on passe ici
            Sens_De_La_Roue = "Diminue";


        //Compteur date

        if (Sens_De_La_Roue == "Diminue")
        {
            // A downward swipe picks Augmente. An upward one switches to Diminue only right after
            // a Neutre frame; otherwise the previous direction is kept. The step here is the
            // positive delta times deltaTime times SpeedVignette.
            AngleActuelle = Mathf.MoveTowards(AngleActuelle, Next_Valeur, (touchDeltaPosition.y) * Time.deltaTime * SpeedVignette);
            obj.transform.rotation = Quaternion.Euler(AngleActuelle, 0, 0);

            // The exact comparison works because MoveTowards lands on the target. From the
            // starting target 0, the first Diminue frame matches at once, moving the target to 36
            // and Compteur_Date to -1.
            if (Next_Valeur == AngleActuelle)
            {
                Next_Valeur = Next_Valeur + 36;
                Compteur_Date = Compteur_Date - 1;
                Debug.Log("Next_Valeur : " + Next_Valeur + " Compteur : " + Compteur_Date);
            }

        }

        if (Sens_De_La_Roue == "Augmente")
        {
            // Negated so the negative Augmente delta gives a positive step toward a target 36
            // degrees lower each time.
            AngleActuelle = Mathf.MoveTowards(AngleActuelle, Next_Valeur, (-touchDeltaPosition.y) * Time.deltaTime * SpeedVignette);
            obj.transform.rotation = Quaternion.Euler(AngleActuelle, 0, 0);

            if (Next_Valeur == AngleActuelle)
            {
                Debug.Log("Yep");
                Next_Valeur = Next_Valeur - 36;
                Compteur_Date = Compteur_Date + 1;
                Debug.Log("Next_Valeur : " + Next_Valeur + " Compteur : " + Compteur_Date);
            }

        }

        // Kept so the next frame can tell whether an upward swipe follows a Neutre frame.
        last_Direction = Sens_De_La_Roue;
    }

	public virtual void OnMouseDrag()
	{
		
		// Only prints directions. "Y Haut" also sets mvt_Up, which nothing in this script clears.
		if (Input.GetAxis("Mouse X")>0)print("X Droite");
		if (Input.GetAxis("Mouse X")<0)print("X Gauche");
		if (Input.GetAxis("Mouse Y")>0) 
		{
			print("Y Haut");
			mvt_Up = true;
		}
		if (Input.GetAxis("Mouse Y")<0)print ("Y BAs");
	}
}
