/*
 * Runs a quiz of 50 questions played as five series of ten, each question shown by instantiating a
 * named prefab from Resources. Every lookup goes through one table row chosen as Question_En_Cours
 * + Serie * 10, so all methods must agree on the current question and series. InitQuiz opens a
 * series and creates its first question. Afficher*Reponse shows the verdict and stores it in
 * PlayerPrefs. QuestionSuivante replaces the question prefab, Afficher_Chiffre_Nouvelle_Question
 * shows the next number and text, and Back_Question_Suivante hides the answer panel and builds the
 * result screen once the series ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Frise_Gestionnaire_Quiz : MonoBehaviour 
{
	
	/// <summary>
	/// Each row holds: [0] the prefab name under Resources, also the base of the "(Clone)" name
	/// searched with GameObject.Find; [1] the answer text; [2] extra text, read only in Start; [3]
	/// an int used as the y of En_Savoir_Plus; [4] the question text; and [5] a character index,
	/// where 0, 1 and 2 select the Lucie, Michelle and Jeanne sprites. Any other value in [5]
	/// leaves the sprite unchanged. For example, Serie 2 and Question_En_Cours 3 give row 23,
	/// "24_Quiz_QCM".
	/// </summary>
	private object[][] OrdreQuestion =  
	{
		
		/* Question Answer More_Diff NbReponsePlus Question Perso */
		new object[]{"01_Quiz_QCM", "Elle légalise l'avortement en créant l'interruption volontaire de grossesse (IVG). C'est l'une des avancées les plus importantes dans la lutte pour le droit des femmes.", "", -10, "En 1975, la loi Veil :", 0},
		new object[]{"02_Quiz_Vrai_Faux", "Vrai. L'uniformisation des programmes date de 1924.", "", -10, "Avant 1924, les programmes scolaires enseignés aux filles et aux garçons étaient différents. vrai ou faux ?", 1},
		new object[]{"03_Quiz_Slider_Browser", "En 1968, 8 femmes seulement siégeaient à l'Assemblée sur les 487 élus.", "En savoir plus question 3", -10, "Marie-Claude Vaillant Couturier a été élue à plusieurs reprises députée de Villejuif. En 1968, combien de femmes siégeaient à l'Assemblée? (A 10 près)", 2},
		new object[]{"04_Quiz_QCM", "Mérida dans Rebelle en 2012.", "", -10, "Quel personnage de dessin animé est une princesse qui refuse de se marier?", 0},
		new object[]{"05_Quiz_Camembert", "Environ 10% et elles ne possèdent que 1% de la propriété.", "", -10, "Les femmes accomplissent 66% du travail mondial, produisent 50% de la nourriture mais quel pourcentage de revenus (à 10 % près) reçoivent-elles?", 1},
		new object[]{"06_Quiz_QCM", "Pirate! Elle rejoint vers 1720 le pirate Jack Rackham, connu aussi sous le nom de Calico Jack.", "", -10, "Quelle était la profession d'Anne Bonny?", 2},
		new object[]{"07_Quiz_QCM", "Le groupe ABBA était composé de deux femmes et deux hommes.", "", -10, "Quel groupe de musique avait déjà mis en pratique la parité femme-homme dans les années 70 ?", 0},
		
		new object[]{"08_Quiz_Multi_Reponse", "Laos, Russie, Ukraine", "", -10, "Parmi ces pays, 3 ont décrété la Journée Internationale de la Femme, jour férié. Lesquels?", 1},
		new object[]{"09_Quiz_QCM", "Rosa Parks. En refusant de se lever dans le bus en 1955 pour laisser la place à un Blanc, elle sera à l'origine de l'étincelle qui déclenchera la lutte pour les droits civiques aux États-Unis.", "", -10, "Quelle femme devint une figure emblématique de la lutte contre la ségrégation raciale aux États-Unis?", 2},
		new object[]{"10_Quiz_QCM", "Causette, un ''symbole de la renaissance féministe française'' selon The Times.", "", -10, "Quel magazine, lancé pour le 8 mars 2009, a pour devise ''plus féminin du cerveau que du capiton''?", 0},
		new object[]{"11_Quiz_QCM", "Marion Bartoli.", "", -10, "Quelle joueuse de tennis française arrête sa carrière en 2013, l'année même de sa victoire à Wimbledon?", 1},
		new object[]{"12_Quiz_Camembert", "2% et seulement 4% de présidentes de Conseil d'administration non PDG en 2011.", "", -10, "Quel est le pourcentage de femmes PDG dans les 500 plus grandes entreprises françaises?", 2},
		new object[]{"13_Quiz_Vrai_Faux", "C'est vrai, les femmes sont citées 5 fois plus souvent que les hommes sans leur nom ou uniquement désignées par leur prénom, y compris lorsqu'il s'agit de femmes politiques. Elles sont                  aussi 3 fois plus souvent                      représentées dans leurs                   relations familiales plutôt                        que professionnelles.", "", -10, "Les femmes sont plus souvent désignées uniquement par leur prénom dans les médias, vrai ou faux?", 0},
		new object[]{"14_Quiz_Slider_Browser", "En 2013 et, ce n'est pas une faute de frappe! ''L'ordonnance concernant le travestissement des femmes'' prise par le préfet de police de  Paris en              novembre 1800 n'avait                          jamais été déclarée                                abrogée. Obliger les                           femmes à  demander                              l'autorisation  de                                ''s'habiller  en homme'',                         visait à limiter leur                                  accès à certaines                                 fonctions  ou métiers.", "", -10, "En quelle année l'interdiction du port du pantalon pour les femmes à Paris a-t-elle été abrogée?", 1},
		new object[]{"15_Quiz_QCM", "Madame est servie.", "", -10, "Dans quelle série américaine Tony Micelli est-il l'employé de maison d'Angela Bower?", 2},
		new object[]{"16_Quiz_Telephone", "Le 3919. Il a été créé pour libérer la parole face aux violences et orienter les victimes vers les professionnels.", "", -10, "Quel est le numéro de téléphone pour contacter Violence-Femmes-Info?", 2},
		
		new object[]{"17_Quiz_Vrai_Faux", "Il s'agit de la cycliste Jeannie Longo, avec 59 titres nationaux, 13 titres de championne du monde et une médaille olympique et ce sans compter les 41 médailles d'argent ou de bronze remportées lors de ces               compétitions nationales et internationales.", "", -10, "Le sportif le plus titré de France est une femme, vrai ou faux?", 0},
		new object[]{"18_Quiz_QCM", "C'est Lénine, en l'honneur des femmes qui manifestèrent le 8 mars 1917 à Petrograd au début de la révolution russe.", "", -10, "Qui décrète le 8 mars ''Journée Internationale Des Femmes''.", 2},        
		new object[]{"19_Quiz_QCM", "En 1925 Marguerite Chapon est élue conseillère municipale sur la liste du Bloc ouvrier et paysan, à une époque où les femmes n'avaient pas le droit de vote. Son élection est invalidée sept               mois plus tard. Le Conseil            municipal adopte un  voeu                        en faveur du droit de                                   vote et de l'éligibilité                                   des femmes à tous les                           scrutins.", "", -10, "A quelle date une femme a-t-elle été élue pour la première fois à Villejuif?", 0},
		new object[]{"20_Quiz_Slider_Browser", "En 1876, Hubertine Auclert fonde ''Le droit des femmes''; ce n'est que le 5 octobre 1944 qu'une ordonnance du             Gouvernement provisoire                          de la République                                 Française, alors en                                      exil, accorde ce droit                                   aux femmes.", "", -10, "Combien de temps s'est écoulé entre la fondation de l'association ''Le droit des femmes'' et la loi qui a autorisé le droit de vote des femmes en France? (A 5 ans près.)", 1},
		new object[]{"21_Quiz_Multi_Reponse", "Marie Curie (1ère femme à obtenir un prix Nobel, en 1903 en physique puis en 1911 en chimie) et Sophie Berthelot. Cette dernière est la 1ère femme à avoir eu sa dépouille au Panthéon                       mais uniquement en tant                        que femme de Marcellin                            Berthelot, chimiste et                          homme politique.", "", -10, "Parmi ces femmes, deux reposent au Panthéon où ''la patrie reconnaissante'' a inhumé 72 ''grands hommes'':", 2},
		new object[]{"22_Quiz_QCM", "Les essuie-glaces en 1903. En plus d'être une inventrice de génie, elle fut promoteur immobilier, éleveur et viticulteur.", "", -10, "En 1903, Mary Anderson invente une pièce indispensable pour toutes les voitures, laquelle?", 1},
		new object[]{"23_Quiz_Camembert", "En juin 2012, avec 27% de femmes à l'Assemblée nationale, la France est à la 10ème place sur 27 pays                 européens.", "", -10, "En 2012 quel est le pourcentage de femmes à l'Assemblée nationale (à 10 % près)?", 0},
		
		new object[]{"24_Quiz_QCM", "Édith Cresson. Elle reste pour l'instant la seule.", "", -10, "En France, quelle femme occupa le fauteuil de premier ministre en 1991?", 2},
		new object[]{"25_Quiz_QCM", "Tootsie.", "", -10, "Dans quel film Dustin Hoffman se travestit-il en femme pour décrocher un rôle?", 0},
		new object[]{"26_Quiz_Slider_Browser", "La loi qui permet aux femmes mariées d'exercer une profession sans l'autorisation de leur mari fut promulguée en 1965.", "", -10, "A partir de quelle année, les femmes mariées peuvent-elles exercer une profession sans l'autorisation de leur mari?", 1},
		new object[]{"27_Quiz_Vrai_Faux", "C'est faux, ce mot d'ordre a bien réuni des féministes en 1972 mais à l'occasion de la fête des mères, inscrite dans la loi en 1950. Des femmes déguisées en petites filles derrière une                   ''Maman'' très digne                          descendent les Champs-                      Élysées pour aller                                  chercher une décoration                               à l'Élysée.", "", -10, "En 1972, à l'occasion du 8 mars, une manifestation féministe est organisée autour du slogan ''Fêtées une journée, exploitées toute l'année'', vrai ou faux ?", 2},
		new object[]{"28_Quiz_QCM", "Jean Ferrat ! En 1975 cette chanson rend hommage au poème de Louis-Aragon, Le Fou d'Elsa : ''Le poète a toujours raison / Qui voit plus haut que l'horizon (...) / Je déclare avec Aragon / La femme est l'avenir de l'homme''", "", -10, "Qui a chanté  ''la femme est l'avenir de l'homme''?", 1},
		new object[]{"29_Quiz_Vrai_Faux", "Vrai. La loi n'instaure le principe ''à travail égal, salaire égal'' qu'en 1972. Quarante ans plus tard, l'écart moyen des salaires est encore de 17,6%.", "", -10, "La notion de ''salaire féminin'' existait jusqu'en 1972, vrai ou faux?", 0},
		new object[]{"30_Quiz_QCM", "Fifi Brindacier : ce personnage, critiqué à l'époque, a contribué à lutter contre les représentations stéréotypées et sexistes des enfants. L'adaptation en série télévisée est diffusée en France                  dans les années 70.", "", -10, "Quel personnage de livres pour enfants créé en 1945 a contribué à changer l'image de la petite fille modèle?", 2},
		new object[]{"31_Quiz_Camembert", "14%. Cette part tombe à 10% pour les villes de plus de 3 500 habitants.", "", -10, "Quel est le pourcentage (à 10 % près) de femmes maires en France?", 0},
		new object[]{"32_Quiz_QCM", "Les femmes peuvent devenir pompier depuis octobre 1976.", "", -10, "A quel événement historique correspond la possibilité pour les femmes de devenir pompier?", 2},
		new object[]{"33_Quiz_QCM", "Elsa Triolet pour ''Le Premier Accroc Coûte 200 Francs'', titre en référence au code des résistants maquisards pour annoncer le débarquement de Provence.", "", -10, "En 1944, une femme écrivain reçoit pour la 1ère fois le prix Goncourt, il s'agit de :", 0},
		
		new object[]{"34_Quiz_Multi_Reponse", "Santiago du Chili et Madrid. En France, en 2008, seules 7 femmes ont été élues maire de l'une des 39 villes de plus de 100 000 habitants.", "", -10, "Parmi ces grandes villes, deux sont gérées par des femmes, lesquelles?", 1},
		new object[]{"35_Quiz_QCM", "La mini-jupe, devenue un symbole de la libération de la femme.", "", -10, "Qu'a popularisé l'anglaise Mary Quant à partir de 1962?", 2},
		new object[]{"36_Quiz_QCM", "Marinette Pichon.", "", -10, "Quelle joueuse de l'équipe de France féminine de football a marqué 81 buts en 112 sélections?", 0},
		new object[]{"37_Quiz_Vrai_Faux", "C'est faux. Un comité féminin invitait les Villejuifoises à élire dès 1936 leur député dans deux bureaux de vote féminins. Mais leurs voix ne pouvaient être comptabilisées car elles n'avaient pas encore le droit de vote. Les                  députés élus en 1936 ont immédiatement voté une                               loi en faveur du droit de                           vote des femmes...                                      mais  le Sénat n'a                                      jamais voulu l'inscrire à                            son  ordre du jour. Ce                             droit ne leur est                                   accordé qu'en 1944.", "", -10, "Les femmes de Villejuif ont eu le droit de vote avant les autres, vrai ou faux ?", 1},
		new object[]{"38_Quiz_QCM", "C'est en 1974 qu'Arlette Laguiller se présenta pour la première fois à l'élection présidentielle. La première femme à accéder au 2ème tour est Ségolène Royal en 2007,                             plus de 30 ans plus tard!", "", -10, "L'année où une femme se présenta pour la 1ère fois à une élection présidentielle en France, on pouvait voir sur les écrans?", 1},
		new object[]{"39_Quiz_QCM", "Christine Ockrent à partir de 1981 sur Antenne2.", "", -10, "Qui fut la première présentatrice régulière du journal télévisé de 20 heures en France?", 2},
		new object[]{"40_Quiz_QCM", "Erin Brockovich, seule contre tous.", "", -10, "Dans quel film une femme, devenue adjointe juridique et militante de l'environnement, est incarnée par Julia Roberts?", 0},
		new object[]{"41_Quiz_Multi_Reponse", "''Les brunes comptent pas pour des prunes'' et ''La reine des pommes''.", "", -10, "Parmi ces chansons, 2 sont de la chanteuse Lio. Lesquelles?", 1},
		
		new object[]{"42_Quiz_QCM", "''Trois hommes et un couffin'' réalisé par Coline Serreau en 1985.", "", -10, "Dans quel film des hommes doivent-ils apprendre à s'occuper d'un bébé?", 0},
		new object[]{"43_Quiz_Slider_Browser", "2ème place.", "", -10, "Aux Jeux Olympiques de Londres en 2012, à quelle place termina l'équipe féminine de Basketball?", 2},
		new object[]{"44_Quiz_Multi_Reponse", "Avocate à partir de 1900 et pilote d'essai à partir de 1955. Pour voir une conductrice de bus, il faut attendre 1961 et une pilote d'avion de ligne, 1967.", "", -10, "Parmi ces métiers, deux ont été exercés par des femmes avant 1960. Lesquels?", 0},
		new object[]{"45_Quiz_QCM", "Adéle Blanc-Sec.", "", -10, "Quel personnage inventé par Jacques Tardi est incarné au cinéma par Louise Bourguoin?", 1},
		new object[]{"46_Quiz_QCM", "Un métro n'a été conduit pour la 1ère fois par une femme qu'en 1982, l'année où Blade Runner sortait sur les écrans.", "", -10, "L'année où une femme devint pour la première fois conductrice de métro, on pouvait voir dans les salles de cinéma :", 2},
		new object[]{"47_Quiz_Multi_Reponse", "La Nouvelle-Zélande en 1893; en revanche elles ne pourront être élues qu'à partir de 1919. Et la Finlande en 1906.", "", -10, "Parmi ces pays, quels sont les deux premiers à avoir accordé le droit de vote aux femmes?", 1},
		new object[]{"48_Quiz_Vrai_Faux", "Vrai : et dès la 1ère année c'est une femme qui sort major de Polytechnique ... Sacrée révolution à l'époque où les écoles n'étaient pas mixtes : il faudra attendre 1976!", "", -10, "Les femmes ont eu le droit de se présenter aux concours des grandes écoles en 1972, vrai ou faux?", 2},
		new object[]{"49_Quiz_Vrai_Faux", "Vrai.                                                                   Ce n'est que depuis 2005 que les enfants ne portent plus automatiquement le nom de famille du père; les parents peuvent choisir.", "", -10, "Le père et la mère exercent l'autorité parentale à égalité depuis 1987, vrai ou faux?", 0},
		new object[]{"50_Quiz_QCM", "Dans une capsule Vostok 6. Elle n'avait alors que 26 ans.", "", -10, "La première femme dans l'espace, Valentina Tereshkova, a voyagé dans :", 1},
	};    
	
	/*functions*/

	public void Awake()
	{
		// Any value set on target_Frame in the Inspector replaces its default of 60 before Awake
		// reads it.
		Application.targetFrameRate = target_Frame;
	}
	
	public void Start() 
	{

		// obj_infoPlus picks between two start modes: showing the extra text of a stored question,
		// or resetting the stored series to 0.
		if(obj_infoPlus == true)
		{
			
			// The stored series is one above the played one, because InitQuiz increments
			// Serie_temp before saving it. For example, Q_En_Cours 3 with SerieDeQuestionEnCours 1
			// gives 3 + 0 * 10 = 3, and the line below then reads row 2.
			int infoPlusOuAutre = PlayerPrefs.GetInt("Q_En_Cours") + (PlayerPrefs.GetInt("SerieDeQuestionEnCours") - 1) * 10;
			
			// SendMessage on a component reaches every script on this same GameObject, so
			// New_String must be handled by a script there.
			SendMessage("New_String", OrdreQuestion[infoPlusOuAutre - 1][2]);
		}
		
		else
		{
			// After this reset, the first InitQuiz call plays series 0.
			PlayerPrefs.SetInt("SerieDeQuestionEnCours", 0);
			Serie_temp = PlayerPrefs.GetInt("SerieDeQuestionEnCours");
		}
		
	}
	
	 /// <summary>
	 /// Holds 1 for a right answer and 0 for a wrong one, indexed by the question's position 0 to 9
	 /// within the current series, not by table row.
	 /// </summary>
	 public int[] Serie_Bonne_Et_Mauvaise_Reponse = new int[10];
	 /// <summary>
	 /// This is 0-based within the series. QuestionSuivante raises it up to 10, and 10 is the value
	 /// the end-of-series branches test for.
	 /// </summary>
	 public int Question_En_Cours;
	 public GameObject obj_Reponse;
	 public GameObject obj_Reponse_Board;
	 public GameObject T_BonneMauvaiseReponse;
	 public GameObject T_Reponse;
	 
	 /// <summary>
	 /// The row arithmetic uses a literal 10, and Serie_Bonne_Et_Mauvaise_Reponse has 10 slots, so
	 /// changing this alone breaks the mapping from questions to rows.
	 /// </summary>
	 public int nombreDeQuestionParQuiz = 10;
	 
	 public bool obj_infoPlus;
	 public AudioClip a_Bonne_Rep;
	 public AudioClip a_Mauvaise_Rep;
	 public GameObject Icon_Win;
	 public GameObject Icon_Lose;
	 /// <summary>
	 /// Its y is set from column [3] of the row each time an answer is shown.
	 /// </summary>
	 public GameObject En_Savoir_Plus;
	 
	 
	 /// <summary>
	 /// Receives the 1-based question number through QuestionEnCours_Chiffre, plus the FadeOut and
	 /// InitAlpha messages.
	 /// </summary>
	 public GameObject obj_Question_En_Cours;
	 public GameObject QuizMenuEtChiffreEnCours;
	 /// <summary>
	 /// Receives the question text through New_String.
	 /// </summary>
	 public GameObject obj_Question;
	 
	 /// <summary>
	 /// Shows the happy or sad face of the row's character when an answer is given.
	 /// </summary>
	 public GameObject Marianne_Win_Lose;
	 /// <summary>
	 /// Shows the neutral face of the row's character while the question is displayed.
	 /// </summary>
	 public GameObject Marianne_Question;
	
	 /// <summary>
	 /// This is the series the next InitQuiz call will play. It cycles 0 to 4, and its incremented
	 /// value is what gets written to PlayerPrefs.
	 /// </summary>
	 public int Serie_temp;
	 /// <summary>
	 /// This is the series being played, and it is applied as the row offset Serie * 10.
	 /// </summary>
	 public int Serie;
	 
	 public GameObject obj_Bonne_Mauvaise_Reponse;
	 
	 /// <summary>
	 /// A coroutine that tears down the answer display. At the end of a series it swaps the last
	 /// question prefab for a result prefab, and otherwise it sets the face for the current row.
	 /// </summary>
	 public IEnumerator Back_Question_Suivante()
	 {
	 	// Rows 4, 11 and 22 are the "Camembert" questions 05, 12 and 23, whose mini game is
	 	// started here. Row 30 is started in Serie_Question instead.
	 	if (Question_En_Cours + Serie * 10 == 4 || Question_En_Cours + Serie * 10 == 11|| Question_En_Cours + Serie * 10 == 22)
		{
			// The path goes to the Groupe/Cylinder child of the instantiated prefab. If that clone
			// does not exist yet, Find returns null and the SendMessage call throws.
			GameObject temp = GameObject.Find(OrdreQuestion[Question_En_Cours + Serie * 10][0] + "(Clone)/Groupe/Cylinder");
			temp.SendMessage("StartMiniGAme");
		}
		
		// The fades are skipped when Question_En_Cours is 0 or a multiple of ten, so the last
		// question's display is not faded when the result screen takes over.
		if(Question_En_Cours != 0 && Question_En_Cours != 10 && Question_En_Cours != 20 && Question_En_Cours != 30 && Question_En_Cours != 40 && Question_En_Cours != 50)
		{
			obj_Question_En_Cours.SendMessage("FadeOut");
			
			obj_Question.SendMessage("FadeOut");
			
			Marianne_Question.SendMessage("FadeOut");
		}
		
		if(Question_En_Cours == 10 || Question_En_Cours == 20 || Question_En_Cours == 30 || Question_En_Cours == 40 || Question_En_Cours == 50)
		{
			// This is the row of the series' last question, one below the current one. For
			// example, Serie 1 and Question_En_Cours 10 give row 19.
			GameObject temp = GameObject.Find(OrdreQuestion[Question_En_Cours + Serie * 10 - 1][0] + "(Clone)");
			
			// The old question is moved to z 2 before being destroyed, because Destroy only takes
			// effect at the end of the frame.
			temp.transform.localPosition = new Vector3(temp.transform.localPosition.x, temp.transform.localPosition.y, 2);
			// y 3 is the same position Exit_Depuis_Quiz uses; InitQuiz puts the menu back at y 0.
			QuizMenuEtChiffreEnCours.transform.localPosition = new Vector3(QuizMenuEtChiffreEnCours.transform.localPosition.x, 3, QuizMenuEtChiffreEnCours.transform.localPosition.z);
			
			// A total of 50 is only reached with Serie 4 after its tenth question, so only the
			// fifth series gets Resultat_Cinq.
			if(Question_En_Cours + Serie * 10 == 50)
			{
				Instantiate(Resources.Load("Resultat_Cinq", typeof(GameObject)));
			}
			else
			{
				Instantiate(Resources.Load("Resultat_Un_Quatre", typeof(GameObject)));
			}
			
			Destroy(temp);
		}
		
		// The board is sent Back, and 0.3 s is allowed to pass before the answer object is moved
		// away.
		obj_Reponse_Board.SendMessage("Back");
		
		yield return new WaitForSeconds(0.3f);
		
		// y -10 moves the answer object away from y 0, where the Afficher*Reponse methods place
		// it.
		obj_Reponse.transform.position = new Vector3(obj_Reponse.transform.position.x, 
			-10,
			obj_Reponse.transform.position.z);
			
		// The table has rows 0 to 49, so row 50 would be out of range. This test stops the face
		// lookup after the final series.
		if(Question_En_Cours + Serie * 10 != 50)
		{
			if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 0)
				Marianne_Question.SendMessage("OtherSprite", "Lucie_Visage");
			else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 1)
				Marianne_Question.SendMessage("OtherSprite", "Michelle_Visage");
			else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 2)
				Marianne_Question.SendMessage("OtherSprite", "Jeanne_Visage");
		}
	
		 
	 }
	 
	 /// <summary>
	 /// This coroutine waits 0.3 s, advances to the next question and, within the series, replaces
	 /// the previous question prefab with the new one.
	 /// </summary>
	 public IEnumerator QuestionSuivante()
	 {
		yield return new WaitForSeconds(0.3f);
	 	
		// After the tenth question this reaches 10. The test below then skips instantiation, and
		// the end-of-series work is left to Back_Question_Suivante.
		Question_En_Cours = Question_En_Cours + 1;
		
		if(Question_En_Cours < nombreDeQuestionParQuiz)
		{
			// Subtracting 1 finds the prefab of the question just answered, since the counter has
			// already moved on.
			GameObject temp = GameObject.Find(OrdreQuestion[Question_En_Cours + Serie * 10 - 1][0] + "(Clone)");
			temp.transform.localPosition = new Vector3(temp.transform.localPosition.x, temp.transform.localPosition.y, 2);
			
			// The new prefab is created before the old one is destroyed.
			Serie_Question();
			Destroy(temp);
		}
	 }

	 /// <summary>
	 /// Creates the prefab for the current row and records the question position in PlayerPrefs for
	 /// Start to read.
	 /// </summary>
	 public void Serie_Question ()
	 {
		
		// This is stored as 0 to 9 within the series. Start combines it with the stored series to
		// find a table row.
		PlayerPrefs.SetInt("Q_En_Cours", Question_En_Cours);
		
		// Only the first question of a series gets its text here. For later questions, the text is
		// set by Afficher_Chiffre_Nouvelle_Question.
		if(Question_En_Cours == 0)
			obj_Question.SendMessage("New_String", OrdreQuestion[Question_En_Cours + Serie * 10][4]);

		// Unity names the instance after the prefab with "(Clone)" appended, which is the name
		// every GameObject.Find in this class searches for.
		GameObject ObjetQuestion = (GameObject)Instantiate(Resources.Load((string)OrdreQuestion[Question_En_Cours + Serie * 10][0], typeof(GameObject)));
		
		// Row 30 ("31_Quiz_Camembert") is question 0 of series 3, so its mini game is started as
		// soon as it is created.
		if (Question_En_Cours + Serie * 10 == 30)
		{	GameObject Maillos = GameObject.Find(OrdreQuestion[Question_En_Cours + Serie * 10][0] + "(Clone)/Groupe/Cylinder");
			Maillos.SendMessage("StartMiniGAme"); }
	 }

	 /// <summary>
	 /// This shows the number and text of the question Question_En_Cours points to. Past the tenth
	 /// question it does nothing.
	 /// </summary>
	 public void Afficher_Chiffre_Nouvelle_Question()
	 {
		if(Question_En_Cours < nombreDeQuestionParQuiz)
		{
			// The counter is 0-based, but the number displayed starts at 1.
			obj_Question_En_Cours.SendMessage("QuestionEnCours_Chiffre", Question_En_Cours + 1);
			
			obj_Question.SendMessage("FadeIn");
			
			obj_Question.SendMessage("New_String", OrdreQuestion[Question_En_Cours + Serie * 10][4]);
		}
	 }
	 
	/// <summary>
	/// Shows the right-answer state for the current row: sound, happy face, answer text and icons.
	/// It records a 1 for the question, then brings up the answer board.
	/// </summary>
	public void AfficherBonneReponse()
	{
		// The audio property uses the AudioSource on this GameObject.
		audio.PlayOneShot(a_Bonne_Rep);
		
		// Column [5] is stored as a boxed int, so the (int) cast unboxes it directly.
		if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 0)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Lucie_Happy");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 1)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Michelle_Happy");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 2)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Jeanne_Happy");
		
		obj_Bonne_Mauvaise_Reponse.SendMessage("OtherSprite", "Bonne_Reponse");
		
		T_Reponse.SendMessage("New_String", OrdreQuestion[Question_En_Cours + Serie * 10][1]);
		 	
		// The index is the position within the series, so series 0 to 4 all write to the same ten
		// slots.
		Serie_Bonne_Et_Mauvaise_Reponse[Question_En_Cours] = 1;
		
		// This gives keys Rep_0 to Rep_9, which InitQuiz resets to 0 at each new series.
		string T = "Rep_" + Question_En_Cours;
		PlayerPrefs.SetInt(T, 1);
		
		// Column [3] holds a boxed int, and casting it straight to float would throw.
		// Convert.ToSingle turns the -10 into -10f.
		En_Savoir_Plus.transform.localPosition = new Vector3(En_Savoir_Plus.transform.localPosition.x, System.Convert.ToSingle(OrdreQuestion[Question_En_Cours + Serie * 10][3]), En_Savoir_Plus.transform.localPosition.z);
		
		// Win at x 1.2 and Lose at x 5. The wrong-answer methods swap these to x 5 and x 1.7.
		Icon_Win.transform.localPosition = new Vector3(1.2f, Icon_Win.transform.localPosition.y, Icon_Win.transform.localPosition.z);
		Icon_Lose.transform.localPosition = new Vector3(5, Icon_Lose.transform.localPosition.y, Icon_Lose.transform.localPosition.z);
		
		// y 0 is the position the answer object has while shown; Back_Question_Suivante sets it
		// back to -10.
		obj_Reponse.transform.position = new Vector3(obj_Reponse.transform.position.x, 
			0,
			obj_Reponse.transform.position.z);
		 	
		// Start_Moving is sent only after the text, sprites and positions are set.
		obj_Reponse_Board.SendMessage("Start_Moving");
	}
	 
	/// <summary>
	/// This mirrors AfficherBonneReponse with the sad face, the wrong-answer sprite and sound, a
	/// stored 0, and the icon positions swapped.
	/// </summary>
	public void AfficherMauvaiseReponse()
	{	
		audio.PlayOneShot(a_Mauvaise_Rep);
		
		if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 0)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Lucie_Sad");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 1)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Michelle_Sad");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 2)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Jeanne_Sad");
			
		obj_Bonne_Mauvaise_Reponse.SendMessage("OtherSprite", "Mauvaise_Reponse");
		
		T_Reponse.SendMessage("New_String", OrdreQuestion[Question_En_Cours + Serie * 10][1]);
		
		// The wrong answer is stored as 0, the same value InitQuiz writes, so an unanswered
		// question reads as wrong.
		Serie_Bonne_Et_Mauvaise_Reponse[Question_En_Cours] = 0;
		
		string T = "Rep_" + Question_En_Cours;
		PlayerPrefs.SetInt(T, 0);

		En_Savoir_Plus.transform.localPosition = new Vector3(En_Savoir_Plus.transform.localPosition.x, System.Convert.ToSingle(OrdreQuestion[Question_En_Cours + Serie * 10][3]), En_Savoir_Plus.transform.localPosition.z);
		
		Icon_Win.transform.localPosition = new Vector3(5, Icon_Win.transform.localPosition.y, Icon_Win.transform.localPosition.z);
		// Win moves to x 5 and Lose to x 1.7, the reverse of the right-answer layout.
		Icon_Lose.transform.localPosition = new Vector3(1.7f, Icon_Lose.transform.localPosition.y, Icon_Lose.transform.localPosition.z);
		
		obj_Reponse.transform.position = new Vector3(obj_Reponse.transform.position.x, 
			0,
			obj_Reponse.transform.position.z);
	
		obj_Reponse_Board.SendMessage("Start_Moving");
		 	
	}
	
	/// <summary>
	/// Works like AfficherBonneReponse, but puts the caller's string before the answer text. The
	/// only other difference is that the sound plays after the face is set.
	/// </summary>
	public void AfficherBonneReponse_PlusDiff(string diff)
	{
		if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 0)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Lucie_Happy");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 1)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Michelle_Happy");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 2)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Jeanne_Happy");
	
		audio.PlayOneShot(a_Bonne_Rep);
		
		obj_Bonne_Mauvaise_Reponse.SendMessage("OtherSprite", "Bonne_Reponse");
		
		// Plain concatenation with no separator added. For example, diff "X " and answer "2ème
		// place." display "X 2ème place."
		T_Reponse.SendMessage("New_String", diff + OrdreQuestion[Question_En_Cours + Serie * 10][1]);
		 	
		Serie_Bonne_Et_Mauvaise_Reponse[Question_En_Cours] = 1;
		
		string T = "Rep_" + Question_En_Cours;
		PlayerPrefs.SetInt(T, 1);
		
		En_Savoir_Plus.transform.localPosition = new Vector3(En_Savoir_Plus.transform.localPosition.x, System.Convert.ToSingle(OrdreQuestion[Question_En_Cours + Serie * 10][3]), En_Savoir_Plus.transform.localPosition.z);
		
		Icon_Win.transform.localPosition = new Vector3(1.2f, Icon_Win.transform.localPosition.y, Icon_Win.transform.localPosition.z);
		Icon_Lose.transform.localPosition = new Vector3(5, Icon_Lose.transform.localPosition.y, Icon_Lose.transform.localPosition.z);
		
		obj_Reponse.transform.position = new Vector3(obj_Reponse.transform.position.x, 
			0,
			obj_Reponse.transform.position.z);
		 	
		obj_Reponse_Board.SendMessage("Start_Moving");
	}
	 
	/// <summary>
	/// Works like AfficherMauvaiseReponse, with diff placed before the answer text.
	/// </summary>
	public void AfficherMauvaiseReponse_PlusDiff(string diff)
	{
		if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 0)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Lucie_Sad");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 1)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Michelle_Sad");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 2)
			Marianne_Win_Lose.SendMessage("OtherSprite", "Jeanne_Sad");
			
		audio.PlayOneShot(a_Mauvaise_Rep);
		
		obj_Bonne_Mauvaise_Reponse.SendMessage("OtherSprite", "Mauvaise_Reponse");
		
		// The caller must include any space or punctuation needed between diff and the answer.
		T_Reponse.SendMessage("New_String", diff + OrdreQuestion[Question_En_Cours + Serie * 10][1]);
		
		Serie_Bonne_Et_Mauvaise_Reponse[Question_En_Cours] = 0;
		
		string T = "Rep_" + Question_En_Cours;
		PlayerPrefs.SetInt(T, 0);

		En_Savoir_Plus.transform.localPosition = new Vector3(En_Savoir_Plus.transform.localPosition.x, System.Convert.ToSingle(OrdreQuestion[Question_En_Cours + Serie * 10][3]), En_Savoir_Plus.transform.localPosition.z);
		
		Icon_Win.transform.localPosition = new Vector3(5, Icon_Win.transform.localPosition.y, Icon_Win.transform.localPosition.z);
		Icon_Lose.transform.localPosition = new Vector3(1.7f, Icon_Lose.transform.localPosition.y, Icon_Lose.transform.localPosition.z); 
		
		obj_Reponse.transform.position = new Vector3(obj_Reponse.transform.position.x, 
			0,
			obj_Reponse.transform.position.z);
		
		obj_Reponse_Board.SendMessage("Start_Moving");
	
		 	
	}
	 
	/// <summary>
	/// Starts the series held in Serie_temp. It resets the displays and the stored results, creates
	/// question 0, then advances and saves Serie_temp for the next call.
	/// </summary>
	public void InitQuiz () 
	  {
	     //libère la mémoire après avoir quitté le quiz
		 Resources.UnloadUnusedAssets();
		 
		// Wraps after the fifth series, so the sequence 0, 1, 2, 3, 4 repeats.
		if(Serie_temp == 5)
			Serie_temp = 0;
		
		// Serie is set before any row lookup below, because every index adds Serie * 10.
		Serie = Serie_temp;
		  
		//Initialisation du compteur de question a 1
		obj_Question_En_Cours.SendMessage("QuestionEnCours_Chiffre", 1);
		
		//Apparition toutes les questions à white
		obj_Question_En_Cours.SendMessage("InitAlpha");
		obj_Question.SendMessage("InitAlpha");
		Marianne_Question.SendMessage("InitAlpha");
		
		// Clears only the ten result slots used by the current series.
		for (int i=0 ; i < nombreDeQuestionParQuiz ; i++)
		{/*puis on remet toutes les reponses a 0*/
			PlayerPrefs.SetInt("Rep_" + i, 0);
			Serie_Bonne_Et_Mauvaise_Reponse[i] = 0;
		}
		
		//On recommence le quiz au debut
		QuizMenuEtChiffreEnCours.transform.localPosition = new Vector3(QuizMenuEtChiffreEnCours.transform.localPosition.x, 0, QuizMenuEtChiffreEnCours.transform.localPosition.z);
		// This must be reset before the face and Serie_Question lookups, which index with
		// Question_En_Cours.
		Question_En_Cours = 0;
		
		if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 0)
			Marianne_Question.SendMessage("OtherSprite", "Lucie_Visage");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 1)
			Marianne_Question.SendMessage("OtherSprite", "Michelle_Visage");
		else if((int)OrdreQuestion[Question_En_Cours + Serie * 10][5] == 2)
			Marianne_Question.SendMessage("OtherSprite", "Jeanne_Visage");
		
		// Creates the prefab of the series' first row, and sets its question text because
		// Question_En_Cours is 0.
		Serie_Question();
		// The saved value is one above the series now playing. For example, Serie 4 saves 5, which
		// the next InitQuiz call wraps to 0, and Start subtracts 1 to recover 4.
		Serie_temp ++;
		
		PlayerPrefs.SetInt("SerieDeQuestionEnCours", Serie_temp);
		
	 }
	 
	 /// <summary>
	 /// Leaving the quiz removes whichever quiz object is present. That is the current question, a
	 /// result prefab, or the last question of the series.
	 /// </summary>
	 public void Exit_Depuis_Quiz()
	 {
	 	GameObject ObjQ;
		
		// Below 10, the current question's prefab still exists and is destroyed without being
		// moved.
		if (Question_En_Cours < 10)
		{	ObjQ = GameObject.Find(OrdreQuestion[Question_En_Cours + Serie * 10][0] + "(Clone)"); }

		else if(GameObject.Find("Resultat_Un_Quatre(Clone)") != null)
		{
			// At 10 the result prefab is removed if one exists; Resultat_Un_Quatre is checked
			// before Resultat_Cinq.
			ObjQ = GameObject.Find("Resultat_Un_Quatre(Clone)");
			// x 200 moves the object away at once, since Destroy only takes effect at the end of
			// the frame.
			ObjQ.transform.localPosition = new Vector3 (200, ObjQ.transform.localPosition.y, ObjQ.transform.localPosition.z);
		}
		
		else if(GameObject.Find("Resultat_Cinq(Clone)") != null)
		{
			ObjQ = GameObject.Find("Resultat_Cinq(Clone)");
			ObjQ.transform.localPosition = new Vector3 (200, ObjQ.transform.localPosition.y, ObjQ.transform.localPosition.z);
		}
		
		else
		{
			// If no result prefab exists at 10, the prefab of the series' last question (row
			// Question_En_Cours - 1 + Serie * 10) is removed.
			ObjQ = GameObject.Find(OrdreQuestion[Question_En_Cours - 1 + Serie * 10][0] + "(Clone)");
			ObjQ.transform.localPosition = new Vector3 (200, ObjQ.transform.localPosition.y, ObjQ.transform.localPosition.z);
		}
		
		// y 3 is the same position Back_Question_Suivante sets at the end of a series.
		QuizMenuEtChiffreEnCours.transform.localPosition = new Vector3(QuizMenuEtChiffreEnCours.transform.localPosition.x, 3, QuizMenuEtChiffreEnCours.transform.localPosition.z);
		
		// Only the counter and question text are reset to their starting alpha; Marianne_Question
		// is reset in InitQuiz.
		obj_Question_En_Cours.SendMessage("InitAlpha");
		obj_Question.SendMessage("InitAlpha");
		
		Destroy(ObjQ);
		 
	 }
	 
	 /// <summary>
	 /// Read only in Awake, so changes made after startup have no effect.
	 /// </summary>
	 public int target_Frame = 60;
}
