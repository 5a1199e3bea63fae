/*
 * Provides the game's on-screen texts in Portuguese and English, along with fixed names for store
 * products, animations, scenes and scene objects. Most fields are static readonly and choose their
 * text while their type initializes: Portugues picks the Portuguese text, anything else falls back
 * to English, and many also consult BOUNTY to swap in the other theme's wording. Once chosen, a
 * text stays fixed for the rest of the run, and each nested class initializes separately the first
 * time one of its members is used. InterfaceTexts is the one keyed lookup: its static constructor
 * fills a dictionary for every value of its own enum and checks it, and only then can
 * GetInterfaceText read from it.
 */
using System.Collections.Generic;

/// <summary>
/// Acts only as a container and holds no instance state. Its own static fields are built by the
/// runtime before their first use. Because there is no static constructor here, the exact moment is
/// left to the runtime, and no code should depend on that timing. Each nested class is a separate
/// type and builds its fields on its own first use.
/// </summary>
public class Strings
{
	/// <summary>
	/// True only when Application.systemLanguage is exactly Portuguese. Every other language,
	/// including an unknown one, gives false and so the English text. The getter reads the system
	/// language again on each call, but the fields below call it only while their type initializes.
	/// Their texts therefore stay as first chosen.
	/// </summary>
	public static bool Portugues
	{
		get
		{
			return (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Portuguese);
		}
	}
	
	/// <summary>
	/// Private, yet the nested classes read it as Strings.BOUNTY, because a nested type may use the
	/// private members of the type that encloses it. It returns Constantes.BOUNTY. When that is
	/// true, initializers pick the hunter, bomb and lightsaber wording instead of the human,
	/// dynamite and sword wording.
	/// </summary>
	private static bool BOUNTY
	{
		get {
			return Constantes.BOUNTY;
		}
	}
	
	/// <summary>
	/// Holds the loading and failure messages for the more-games screen plus one fixed key. Like
	/// every nested class, it computes its fields when any of them is first accessed.
	/// </summary>
	public class ChartboostStrings
	{
		/// <summary>
		/// The only field in this class with no language check, so it holds the same text under
		/// every system language.
		/// </summary>
		public static readonly string INTERSTITIAL = "OnLoading";
		public static readonly string MESSAGE_LOADING_MORE_APPS = Strings.Portugues ? "CARREGANDO..." : "LOADING...";
		/// <summary>
		/// Each \n is a hard line break, and each language breaks at its own points. When editing
		/// one translation, choose its breaks separately instead of copying the other language's
		/// layout.
		/// </summary>
		public static readonly string MESSAGE_FAIL_TO_LOAD_MORE_APPS = Strings.Portugues ? "FALHA AO CARREGAR\nMAIS JOGOS. TENTE\nMAIS TARDE" : "FAILED TO LOAD MORE\nGAMES. PLEASE TRY AGAIN\nLATER.";
	}
	
	public static readonly string MESSAGE_RESTORE_PURCHASES = Portugues ? "RESTAURANDO..." : "RESTORING...";
	
	/// <summary>
	/// Like most fields here, both branches are complete texts. There is no shared template, so a
	/// change to the meaning has to be made in both literals.
	/// </summary>
	public static readonly string MISSION_ALREADY_DONE = Portugues ? "VOCÊ JÁ\nCOMPLETOU ESTA MISSÃO" : "YOU HAVE ALREADY\nCOMPLETED THIS MISSION";
	/// <summary>
	/// Ends with a space so an amount can be appended directly. For example, HARDCORE_UNLOCK_PAY +
	/// 100 gives "PAY 100" in English and "PAGUE 100" in Portuguese.
	/// </summary>
	public static readonly string HARDCORE_UNLOCK_PAY = Portugues ? "PAGUE " : "PAY ";
	/// <summary>
	/// Same trailing-space pattern as the line above, so an appended score of 5000 reads "SCORE
	/// 5000" instead of running into the word.
	/// </summary>
	public static readonly string HARDCORE_UNLOCK_SCORE = Portugues ? "PONTUE " : "SCORE ";
	/// <summary>
	/// Trailing space again: "LEVEL " + 3 produces "LEVEL 3".
	/// </summary>
	public static readonly string MISSION_LEVEL = Portugues ? "NÍVEL " : "LEVEL ";
	/// <summary>
	/// Ends in a colon and a space, so appending a count of 2 gives "REMAINING: 2".
	/// </summary>
	public static readonly string STORE_REMAINING = Portugues ? "RESTANTES: " : "REMAINING: ";
	/// <summary>
	/// Both branches are the same text, so the value does not depend on the language. PACK below
	/// works the same way.
	/// </summary>
	public static readonly string STORE_MAX = Portugues ? "MAX" : "MAX";
	/// <summary>
	/// Unlike STORE_MAX, this one differs per language even though both express a maximum.
	/// </summary>
	public static readonly string MAX_LEVEL = Portugues ? "NÍVEL MÁXIMO" : "MAX LEVEL";
	public static readonly string PACK = Portugues ? "PACK" : "PACK";
	public static readonly string NOTIFICATION_POPUP = Portugues ? "VOCÊ DESEJA RECEBER\nNOTIFICAÇÕES LOCAIS?" : "DO YOU WANT TO RECEIVE\nLOCAL NOTIFICATIONS?";
	/// <summary>
	/// Three short lines in each language. The trailing "=D" is plain text, not markup.
	/// </summary>
	public static readonly string ASK_REVIEW_TEXT = Portugues ? "GOSTOU DO JOGO?\nFAÇA UMA RESENHA\nE NOS AJUDE! =D" : "DO YOU LIKE THIS GAME?\nPLEASE, RATE US!\n=D";

	/// <summary>
	/// In both languages the text ends after a line break, so anything appended starts on a new
	/// line. In English, the appended text follows "A " on that line.
	/// </summary>
	public static readonly string DO_YOU_WANT_TO_BUY = Portugues ? "DESEJA COMPRAR\n" : "DO YOU WANT TO BUY\nA ";
	/// <summary>
	/// A standalone sentence ending in a period, which sets it apart from the capitalised prompts
	/// around it that end without punctuation.
	/// </summary>
	public static readonly string QUITE_USEFUL = Portugues ? "PODERIA LHE SER ÚTIL." : "IT COULD COME IN HANDY.";

	/// <summary>
	/// The reward amount is Constantes.COINS_FACE_INCENTIVIZE, appended without formatting. In
	/// English this produces "YOU RECEIVED 1000 COINS", with no thousands separator.
	/// MainMenu_FBIncentivize shows the same amount.
	/// </summary>
	public static readonly string FACEBOOK_LOGIN_PRIZE_MSG = Portugues ? "VOCÊ RECEBEU " + Constantes.COINS_FACE_INCENTIVIZE + " MOEDAS\nPOR LOGAR NO FACEBOOK" : "YOU RECEIVED " + Constantes.COINS_FACE_INCENTIVIZE + " COINS\nFOR LOGGING ON TO FACEBOOK";
	/// <summary>
	/// Spans three lines in each language, and each line is broken at a different point per
	/// language.
	/// </summary>
	public static readonly string POS_TUTORIAL_COMPRA_DOUBLE_COINS = Portugues ? "PACOTE COMPRADO! MOEDAS\nDUPLAS SÃO AUTOMATICAMENTE\nUSADAS NO COMEÇO DA PARTIDA." : "YOU BOUGHT A DOUBLE COINS PACK!\nIT WILL BE AUTOMATICALLY USED\nWHEN YOU START ANOTHER MATCH.";

	/// <summary>
	/// LOGIN and LOGOUT have no language check and read the same in both languages.
	/// </summary>
	public static readonly string LOGIN = "LOGIN";
	public static readonly string LOGOUT = "LOGOUT";

	/// <summary>
	/// ZOMBIE_FRENZY and GOLDEN_ZOMBIE depend only on the language. SUPER_HUMAN below also depends
	/// on BOUNTY.
	/// </summary>
	public static readonly string ZOMBIE_FRENZY = Portugues ? "FRENESI DE ZUMBIS" : "ZOMBIE FRENZY";
	public static readonly string GOLDEN_ZOMBIE = Portugues ? "ZUMBIS DOURADOS" : "GOLDEN ZOMBIE";
	/// <summary>
	/// The conditional operator groups to the right, so this reads Portugues ? (BOUNTY ? … : …) :
	/// (BOUNTY ? … : …). With Portugues false and BOUNTY true it yields "SHIELDED HUNTER", and with
	/// both false it yields "SUPER HUMAN". The same four-way pattern appears throughout the file.
	/// </summary>
	public static readonly string SUPER_HUMAN = Portugues ? BOUNTY ? "CACADORES BLINDADOS" : "SUPER HUMANOS" : BOUNTY ? "SHIELDED HUNTER" : "SUPER HUMAN";
	/// <summary>
	/// Four variants chosen the same way as SUPER_HUMAN. The BOUNTY side names a different unlocked
	/// character from the other side, so a wording change must be made in all four literals.
	/// </summary>
	public static readonly string UNLOCKED_ARMORED_GUY_MSG = Portugues ? BOUNTY ? "PARABÉNS! VOCÊ ACABA\nDE DESBLOQUEAR O DIVERTIDO\nHUMANO DESESPERADO!  =D" : "PARABÉNS! VOCÊ ACABA\nDE DESBLOQUEAR A INEFÁVEL\nARMADURA DE JETPACK!  =D" : BOUNTY ? "CONGRATULATIONS! YOU'VE\nJUST UNLOCKED THE FUNNY\nDESPERATE HUMAN!  =D" : "CONGRATULATIONS! YOU'VE\nJUST UNLOCKED THE INEFFABLE\nJETPACK BATTLE SUIT!  =D";
	/// <summary>
	/// Depends only on the language. The pumpkin character has a single variant under both themes.
	/// </summary>
	public static readonly string UNLOCKED_PUMPKIN_ZOMBIE_MSG = Portugues ? "PARABÉNS! VOCÊ ACABA\nDE DESBLOQUEAR O TEMÍVEL\nZUMBI CABEÇA DE ABÓBORA!" : "CONGRATULATIONS! YOU'VE\nJUST UNLOCKED THE FEARSOME\nJACK-O'-LANTERN ZOMBIE!";
	
	/// <summary>
	/// Twelve entries, each its own Portuguese/English pair resolved separately. The two languages
	/// line up by position but are not word-for-word translations. Inserting or removing an entry
	/// moves every later entry to a new index in both languages.
	/// </summary>
	public static readonly string[] SHOP_GUY_SPEECHES = new string[] { Portugues ? "AMIGO,\nAQUI!" : "OVER\nHERE!", Portugues ? "HEY,\nVOCÊ!" : "HEY,\nYOU!", Portugues ? "AJUDA,\nSOU BR!!" : "HELP\nME!", Portugues ? "ME\nAJUDE!" : "HEY,\nLISTEN!", Portugues ? "OH,\nCÉUS!" : "HERE,\nFRIEND!", Portugues ? "PUXA\nVIDA..." : "COUGH,\nCOUGH!", Portugues ? "SIM\nSENHOR!" : "YES\nSIR!", Portugues ? "ATCHIM!\nFOI MAL." : "ACHOO!\nSORRY.", Portugues ? "AI MEU\nRIM!" : "OH IT\nBURNS!", Portugues ? "JETRIDE\nJOYPACK." : "JETRIDE\nJOYPACK.", Portugues ? "VIVA\nBAURU!" : "HAIL\nBAURU!", Portugues ? "OLÁ,\nMESTRE." : "HELLO,\nMASTER." };
	/// <summary>
	/// Ten entries. Those at indices 1, 2 and 9 also depend on BOUNTY through the nested
	/// conditional, and the rest depend only on the language.
	/// </summary>
	public static readonly string[] ARMORED_GUY_SPEECHES = new string[] { Portugues ? "EU AMO\nAS GUERRAS\nESTELARES!" : "I LOVE\nWAR IN\nTHE STARS!", Portugues ? BOUNTY ? "ESSE\nJET-PACK É\nJET-NIAL!" : "ESSE TRAJE\nME DEIXA\nSINISTRO!" : BOUNTY ? "I LOOK SO\nCOOL IN THIS\nJETPACK!" : "I LOOK\nSO COOL IN\nTHIS SUIT!", Portugues ? BOUNTY ? "PÔ, TAMBÉM\nQUERIA UM\nSABRE..." : "EU LEVO 10\nHORAS PRA\nTIRAR ISSO!" : BOUNTY ? "I WANT A\nLIGHTSABER\nTOO!!!" : "IT TAKES ME\n10H TO TAKE\nTHIS OFF.", Portugues ? "COMO QUE O\nCOMBUSTÍVEL\nNÃO ACABA?" : "HOW COME\nI NEVER RUN\nOUT OF GAS?", Portugues ? "JETPACK?\nGANHEI DE\nNATAL!" : "MY JETPACK?\nCHRISTMAS\nGIFT!!", Portugues ? "GAROTAS...\nZUMBI FETT\nCHEGOU!" : "LADIES...\nZOMBIE FETT\nHAS ARRIVED!", Portugues ? "EU VIRREI\nASTRONAUTA!" : "ONE GIANT\nLEAP FOR\nMANKIND!", Portugues ? "PASSAREI\nZUMBINDO\nPELOS CÉUS!" : "MY FRIEND\nMAX LOVES\nTHESE GUYS!", Portugues ? "AO INFINITO...\nE ALÉM!" : "TO INFINITY...\nAND BEYOND!", Portugues ? BOUNTY ? "EI, PERAÍ...\nEU SOU\nUM CLONE?!" : "CARA... TÁ\nQUENTE AQUI\nDENTRO!!!" : BOUNTY ? "HOLD ON A\nSEC... AM I A\nCLONE?!?" : "MAN... IT'S\nSO HOT\nIN HERE!!" };
	/// <summary>
	/// Four entries with no BOUNTY dependence, kept apart from ARMORED_GUY_SPEECHES.
	/// </summary>
	public static readonly string[] ARMORED_GUY_UNCLOTHING_SPEECHES = new string[] { Portugues ? "NÃO! MINHA\nARMADURA\nMOH LEGAL!" : "NO! GIVE ME\nBACK MY\nBADASS SUIT!", Portugues ? "HEY! ASSIM\nME SINTO\nPELADÃO!" : "HEY! I AM\nFEELING\nNAKED, MAN!", Portugues ? "HEY, NÃO\nME TOQUE\nASSIM!" : "HEY, DON'T\nTOUCH ME\nLIKE THAT!", Portugues ? "NÃÃÃÃOOO!!\nMINHA PELE!\nAHHHHHH!!!" : "NOOOOO!!!\nMY SKIIIN!!\nARGH!!" };
	/// <summary>
	/// Ten entries with no BOUNTY dependence. Several slots use identical text in both languages.
	/// </summary>
	public static readonly string[] PUMPKIN_ZOMBIE_SPEECHES = new string[] { Portugues ? "CÉREBRO?\nNÃO, PREFIRO\nABÓBORA!" : "BRAINS? OH\nNO, I PREFER\nPUMPKINS!", Portugues ? "QUEM É ESSE\nCANDLEJACK\nQUE VOC..." : "AND WHO IS\nCANDLEJACK\nANYW...", Portugues ? "HEY, HEY! DO\nTHE ZOMBIE\nSTOMP!" : "HEY, HEY! DO\nTHE ZOMBIE\nSTOMP!", Portugues ? "MINHA\nNAMORADA É\nUM ZUMBI!" : "MY WIFE\nIS A ZOMBIE,\nSO WHAT?", Portugues ? "NÃO ZOMBIE\nDA MINHA\nCARA!" : "WE DON'T EAT\nPLANTS. JUST\nSAYIN'.", Portugues ? "MASQUERADE!\nMASQUERADE!" : "MASQUERADE!\nMASQUERADE!", Portugues ? "HAPPY\nHAPPY\nHELLOWEEN!" : "HAPPY\nHAPPY\nHELLOWEEN!", Portugues ? "NÃO VENDO\nALGODÃO\nDOCE, PÔ!" : "NO, I'M NOT\nA CANDY\nVENDOR!", Portugues ? "GOSTOÇURAS\nOU TRAVEZU...\nPERAÍ..." : "TREACK OR\nTRIT? OH\nWAIT...", Portugues ? "TENHO UM\nZUMBIDO\nNA CABEÇA!" : "IN YOUR\nHEAD! IN\nYOUR HEAD!" };
	/// <summary>
	/// Four entries, chosen by language only.
	/// </summary>
	public static readonly string[] PUMPKIN_ZOMBIE_UNCLOTHING_SPEECHES = new string[] { Portugues ? "DEVOLVA\nA MÁSCARA\nJÁ, HUMANO!" : "GIMME MY\nMASK BACK,\nHUMAN!!!", Portugues ? "HEY! AQUILO\nÉ MEU, SEU\nLADRÃO!" : "HEY! THAT\nIS MINE, YOU\nTHIEF!", Portugues ? "UFA, JÁ TAVA\nSUANDO AQUI\nDENTRO!" : "WHEW, IT\nWAS GETTING\nHOT IN HERE!", Portugues ? "E ASSIM\nCAI A\nMÁSCARA..." : "AND SO THE\nMASK HAS\nFALLEN..." };

	/// <summary>
	/// Eighteen slots but only nine distinct texts, because the second row repeats texts from the
	/// first. Length therefore counts slots, not distinct messages. These texts use sentence case
	/// and no line breaks, unlike most texts in this file.
	/// </summary>
	public static readonly string[] PUSH_NOTIFICATIONS_ALERT = new string[] { Portugues ? "Por favor, volte! Ajude a humanidade a sobreviver!" : "Please, come back! Help mankind survive!", Portugues ? "Você precisa derrotar todos os zumbis! Volte, meu amigo!" : "You need to defeat all zombies. Come back, friend!", Portugues ? "Os zumbis estão nos alcançando no céu! Socorro!" : "The zombies are reaching the sky! Help!", Portugues ? "Ainda há muitas coisas bloqueadas! Será que você consegue desbloqueá-las?" : "You still have plenty of things to unlock! Can you handle it?", Portugues ? "Você já completou todas as missões? E as conquistas?" : "Have you completed all missions yet? What about the achievements?", Portugues ? "Está na hora de quebrar seus próprios recordes!" : "It is time to reach a new highscore!", Portugues ? "Você já conseguiu destravar o modo hardcore?" : "Have you already unlocked hardcore mode?", Portugues ? "Você já superou a pontuação de algum dos seus amigos hoje?" : "Have you already beaten the score of any of your friends today?", Portugues ? "Oh meu deus, os zumbis estão começando a dançar aqui!" : "Oh my god, the zombies are starting to dance here!",
		 Portugues ? "Você precisa derrotar todos os zumbis! Volte, meu amigo!" : "You need to defeat all zombies. Come back, friend!", Portugues ? "Os zumbis estão nos alcançando no céu! Socorro!" : "The zombies are reaching the sky! Help!", Portugues ? "Ainda há muitas coisas bloqueadas! Será que você consegue desbloqueá-las?" : "You still have plenty of things to unlock! Can you handle it?", Portugues ? "Você já completou todas as missões? E as conquistas?" : "Have you completed all missions yet? What about the achievements?", Portugues ? "Está na hora de quebrar seus próprios recordes!" : "It is time to reach a new highscore!", Portugues ? "Você já conseguiu destravar o modo hardcore?" : "Have you already unlocked hardcore mode?", Portugues ? "Você já superou a pontuação de algum dos seus amigos hoje?" : "Have you already beaten the score of any of your friends today?", Portugues ? "Por favor, volte! Ajude a humanidade a sobreviver!" : "Please, come back! Help mankind survive!", Portugues ? "Você precisa derrotar todos os zumbis! Volte, meu amigo!" : "You need to defeat all zombies. Come back, friend!" };
	/// <summary>
	/// Eighteen slots. Indices 0 and 17 are empty strings, and indices 1 to 16 each name an item at
	/// 50% off. Some items appear twice (lucky charm at 1 and 14, dynamite at 2 and 16, double
	/// coins at 3 and 13, second chance at 4 and 15), so an entry is identified by its position,
	/// not its name. The entries at 2, 9, 11 and 16 also depend on BOUNTY.
	/// </summary>
	public static readonly string[] PROMOTION_DESCRIPTION = new string[] { string.Empty, Portugues ? "AMULETO DA SORTE 50% OFF" : "LUCKY CHARM 50% OFF", Portugues ? BOUNTY ? "BOMBAS 50% OFF" : "DINAMITES 50% OFF" : BOUNTY ? "BOMBS 50% OFF" : "DYNAMITES 50% OFF", Portugues ? "MOEDAS DUPLAS 50% OFF" : "DOUBLE COINS 50% OFF", Portugues ? "SEGUNDA CHANCE 50% OFF" : "SECOND CHANCE 50% OFF", Portugues ? "CORAÇÃO EXTRA 50% OFF" : "EXTRA HEART 50% OFF", Portugues ? "MODO SOBREVIVÊNCIA 50% OFF" : "SURVIVAL MODE 50% OFF", Portugues ? "MOEDAS PRECIOSAS 50% OFF" : "PRECIOUS COINS 50% OFF", Portugues ? "FRENESI DE ZUMBIS 50% OFF" : "ZOMBIE FRENZY 50% OFF", Portugues ? BOUNTY ? "CAÇADORES BLINDADOS 50% OFF" : "SUPER HUMANOS 50% OFF" : BOUNTY ? "SHIELDED HUNTER 50% OFF" : "SUPER HUMAN 50% OFF",
		 Portugues ? "ZUMBIS DOURADOS 50% OFF" : "GOLDEN ZOMBIE 50% OFF", Portugues ? BOUNTY ? "SABRE DE LUZ 50% OFF" : "ESPADA 50% OFF" : BOUNTY ? "LIGHTSABER 50% OFF" : "SWORD 50% OFF", Portugues ? "CANHÃO 50% OFF" : "CANNON 50% OFF", Portugues ? "MOEDAS DUPLAS 50% OFF" : "DOUBLE COINS 50% OFF", Portugues ? "AMULETO DA SORTE 50% OFF" : "LUCKY CHARM 50% OFF", Portugues ? "SEGUNDA CHANCE 50% OFF" : "SECOND CHANCE 50% OFF", Portugues ? BOUNTY ? "BOMBAS 50% OFF" : "DINAMITES 50% OFF" : BOUNTY ? "BOMBS 50% OFF" : "DYNAMITES 50% OFF", string.Empty };
	
	/// <summary>
	/// Twenty titles. The final slot is a single literal used in both languages, and every other
	/// slot picks by language. Adding or removing a title changes Length and shifts the titles
	/// after it.
	/// </summary>
	public static readonly string[] PLAYER_LEVEL = new string[] { Portugues ? "NOVATO" : "NEWBIE", Portugues ? "INICIANTE" : "BEGINNER", Portugues ? "RECRUTA" : "ROOKIE", Portugues ? "JÚNIOR" : "JUNIOR", Portugues ? "AMADOR" : "AMATEUR", Portugues ? "DEDICADO" : "DEDICATED", Portugues ? "EXPERIENTE" : "EXPERIENCED", Portugues ? "SENIOR" : "SENIOR", Portugues ? "SUPERIOR" : "SUPERIOR", Portugues ? "ELITE" : "ELITE", Portugues ? "MESTRE" : "MASTER", Portugues ? "ÁS" : "ACE", Portugues ? "CAMPEÃO" : "CHAMPION", Portugues ? "ALMIRANTE" : "ADMIRAL", Portugues ? "MAJOR" : "MAJOR", Portugues ? "GENERAL" : "GENERAL", Portugues ? "EL MATADOR" : "ZOMBIE SLAYER", Portugues ? "DEUS" : "GOD", Portugues ? "PROGRAMADOR" : "PROGRAMMER", "JORDAN BLAKE" };
	/// <summary>
	/// ToString("#,#") inserts group separators from the current thread culture, not from
	/// Portugues. For example, 1234567 becomes "1,234,567" under an English culture and "1.234.567"
	/// under a Brazilian one. With this custom format, a value of 0 would print as an empty string.
	/// </summary>
	public static readonly string MESSAGE_UNLOCKED_HARDCORE = Portugues ? "VOCÊ PONTUOU MAIS QUE\n" + Constantes.StorePrices.POINTS_TO_HARDCORE.ToString("#,#") + "! MODO\nHARDCORE DESTRAVADO!" : "YOU SCORED MORE THAN\n" + Constantes.StorePrices.POINTS_TO_HARDCORE.ToString("#,#") + "! HARDCORE\nMODE UNLOCKED!";
	/// <summary>
	/// Strings.Portugues and the bare Portugues used elsewhere are the same property, and the
	/// prefix changes nothing inside this class.
	/// </summary>
	public static readonly string MESSAGE_AFTER_SHARE = Strings.Portugues ? "SUCESSO!\nSEU SCORE FOI\nPUBLICADO EM SEU MURAL." : "SUCCESS!\nYOUR SCORE HAS BEEN\nPOSTED ON YOUR WALL.";
	public static readonly string MESSAGE_RESET_TUTORIAL = Strings.Portugues ? "TUTORIAL RESETADO" : "TUTORIAL RESET";
	/// <summary>
	/// A yes/no question that pairs with MESSAGE_RESET_TUTORIAL above, which reports the result.
	/// </summary>
	public static readonly string MESSAGE_WANT_RESET_TUTORIAL = Strings.Portugues ? "DESEJA MESMO\nRESETAR O TUTORIAL?" : "DO YOU WANT TO\nRESET THE TUTORIAL?";
	public static readonly string MESSAGE_LOGOUT_SUCCESSFULL = Strings.Portugues ? "LOGOUT FEITO\nCOM SUCESSO" : "LOGOUT SUCCESSFULL";
	/// <summary>
	/// The leading and trailing \n place the message on the middle of three lines.
	/// MESSAGE_CANT_LOGOUT and MESSAGE_CANT_LOGIN below use the same padding.
	/// </summary>
	public static readonly string MESSAGE_INVITE_ERROR = Portugues ? "\nERRO NO CONVITE\n" : "\nINVITE ERROR\n";
	public static readonly string MESSAGE_CANT_LOGOUT = Portugues ? "\nERRO NO LOGOUT\n" : "\nLOGOUT ERROR\n";
	public static readonly string MESSAGE_CANT_LOGIN = Portugues ? "\nERRO NO LOGIN\n" : "\nLOGIN ERROR\n";
	public static readonly string MESSAGE_CANT_GET_SCORES = Portugues ? "ERRO AO CARREGAR\nA LISTA DE\nPONTOS." : "ERROR WHEN TRYING\nTO LOAD THE SCORE\nLIST.";
	/// <summary>
	/// Wording is generic, so the same text can serve any action that needs a connection.
	/// </summary>
	public static readonly string MESSAGE_USER_OFFLINE = Portugues ? "VOCÊ PRECISA ESTAR\nONLINE PARA COMPLETAR\nESTA OPERAÇÃO" : "YOU HAVE TO BE\nONLINE TO COMPLETE\nTHIS OPERATION";
	/// <summary>
	/// Same question as MESSAGE_LOG_ON with the purpose added. MESSAGE_LOG_ON_SHARE follows the
	/// same pattern for sharing.
	/// </summary>
	public static readonly string MESSAGE_LOG_ON_SUBMIT = Portugues ? "VOCÊ DESEJAR LOGAR\nNO FACEBOOK PARA\nPUBLICAR SUA PONTUAÇÃO?" : "DO YOU WANT TO\nLOG ON TO FACEBOOK\nTO SUBMIT YOUR SCORE?";
	public static readonly string MESSAGE_LOG_ON = Portugues ? "VOCÊ DESEJA LOGAR\nNO FACEBOOK?" : "DO YOU WANT TO\nLOG ON TO FACEBOOK?";
	public static readonly string MESSAGE_LOG_ON_SHARE = Portugues ? "VOCÊ DESEJAR LOGAR\nNO FACEBOOK PARA\nCOMPARTILHAR SUA PONTUAÇÃO?" : "DO YOU WANT TO\nLOG ON TO FACEBOOK\nTO SHARE YOUR SCORE?";
	
	/// <summary>
	/// Ten identical entries. Each still runs its own language check, but all ten give the same
	/// word, so every index returns the same text.
	/// </summary>
	public static readonly string[] SCORE_NAMES = new string[] { Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER" };
	/// <summary>
	/// Nine entries. The last one is identical in both languages.
	/// </summary>
	public static readonly string[] TEXT_FEEDBACK = new string[] { Portugues ? "BOM" : "GOOD", Portugues ? "DEMAIS" : "AWESOME", Portugues ? "BRILHANTE" : "EXCELLENT", Portugues ? "EXCELENTE" : "FLAWLESS", Portugues ? "PERFEITO" : "PERFECT", Portugues ? "DOMINANDO" : "OWNING", Portugues ? "INSANO" : "BADASS", Portugues ? "OH MEU DEUS" : "OH MY GOD", Portugues ? "NOOB" : "NOOB" };
	
	/// <summary>
	/// Texts for a score post. NAME and LINK_IMAGE vary only with BOUNTY, while MESSAGE and the
	/// captions vary only with the language.
	/// </summary>
	public class FacebookStrings
	{
		// Facebook
		public static readonly string MESSAGE = Strings.Portugues ? "Tente ultrapassar a minha pontuação!" : "Try to beat my score!";
		public static readonly string LINK = string.Empty;
		public static readonly string NAME = Strings.BOUNTY ? "Bounty Hunter vs Zombie" : "Zombie Slayer - The Jetpack Escape";
		public static readonly string LINK_IMAGE = Strings.BOUNTY ? "http://www.studio.example/Games/BountyHunter/IconBounty.png" : "http://www.studio.example/Games/ZombieSlayer/IconZombie.png";
		/// <summary>
		/// CAPTION, the score and CAPTION2 join into one sentence. For example, "My score was " +
		/// 1234 + ". Try to beat that!" gives "My score was 1234. Try to beat that!". CAPTION ends
		/// with a space and CAPTION2 starts with the period, so no extra separators are needed.
		/// </summary>
		public static readonly string CAPTION = Strings.Portugues ? "Minha pontuação foi " : "My score was ";
		public static readonly string CAPTION2 = Strings.Portugues ? ". Você consegue ultrapassá-la?" : ". Try to beat that!";
	}

	/// <summary>
	/// Each array here has six entries: five texts that step through upgrade tiers, then a
	/// maxed-out text. The first array, DESC_COIN_VALUE, declares its size as new string[6], so the
	/// compiler rejects it unless exactly six initializers are given. The other arrays take their
	/// size from their initializers.
	/// </summary>
	public class DescriptionItemUpgrade
	{
		// Store Itens
		public static readonly string[] DESC_COIN_VALUE = new string[6] { Strings.Portugues ? "ATIVA UMA CHANCE DE DUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR 30.000 EM UMA PARTIDA" : "ACTIVATES A CHANCE OF DOUBLING THE\nVALUE OF DROPPED COINS AFTER YOU\nSCORE 30.000 POINTS IN A MATCH",
		Strings.Portugues ? "ATIVA UMA CHANCE DE TRIPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR 75.000 EM UMA PARTIDA" : "ACTIVATES A CHANCE OF TRIPLICATING\nTHE VALUE OF DROPPED COINS AFTER\nYOU SCORE 75.000 POINTS IN A MATCH",
		Strings.Portugues ? "ATIVA UMA CHANCE DE QUADRUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR 200.000 EM UMA PARTIDA" : "ACTIVATES A CHANCE OF QUADRUPLICATING\nTHE VALUE OF DROPPED COINS AFTER YOU\nSCORE 200.000 POINTS IN A MATCH",
		Strings.Portugues ? "AUMENTA A CHANCE DE COLETAR UMA\nMOEDA ESPECIAL\n" : "INCREASES THE CHANCE OF DROPPING A\nSPECIAL COIN\n",
		Strings.Portugues ? "AUMENTA AINDA MAIS A CHANCE DE\nCOLETAR UMA MOEDA ESPECIAL\n" : "FURTHER INCREASES THE CHANCE OF\nDROPPING A SPECIAL COIN\n", Strings.Portugues ? "MOEDAS PRECIOSAS MAXIMIZADO" : "PRECIOUS COINS MAXED OUT"};
		/// <summary>
		/// The tier values are literal text, not read from game constants. Durations go 15, 20, 25,
		/// 30, 30 seconds, and the multiplier rises from 2x to 3x only at the fifth entry. Tuning
		/// those numbers in the game means editing these strings as well.
		/// </summary>
		public static readonly string[] DESC_SURVIVAL_MODE = new string[] { Strings.Portugues ? "UM CORAÇÃO - 2x PONTOS\n15 SEGUNDOS" : "ONE HEART - 2X POINTS\n15 SECONDS",
		Strings.Portugues ? "UM CORAÇÃO - 2x PONTOS\n20 SEGUNDOS" : "ONE HEART - 2X POINTS\n20 SECONDS",
		Strings.Portugues ? "UM CORAÇÃO - 2x PONTOS\n25 SEGUNDOS" : "ONE HEART - 2X POINTS\n25 SECONDS",
		Strings.Portugues ? "UM CORAÇÃO - 2x PONTOS\n30 SEGUNDOS" : "ONE HEART - 2X POINTS\n30 SECONDS",
		Strings.Portugues ? "UM CORAÇÃO - 3x PONTOS\n30 SEGUNDOS" : "ONE HEART - 3X POINTS\n30 SECONDS",
		Strings.Portugues ? "UM CORAÇÃO - MAX" : "ONE HEART - MAX"};
		/// <summary>
		/// Durations run from 15 to 35 seconds in steps of 5. DESC_POWER_SUPER_MOUSE and
		/// DESC_POWER_CAT_FRENZY below use the same steps and the same six-entry layout.
		/// </summary>
		public static readonly string[] DESC_POWER_GOLDEN_CAT = new string[] { Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 15\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 20\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 20\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 25\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 30\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 30\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 35\nSECONDS",
		Strings.Portugues ? "ZUMBIS DOURADOS EM SUA\nDURAÇÃO MÁXIMA" : "GOLDEN ZOMBIE POWER ALREADY AT\nITS MAXIMUM DURATION"};
		public static readonly string[] DESC_POWER_SUPER_MOUSE = new string[] { Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 15\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 20\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 20\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 25\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 30\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 30\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 35\nSECONDS",
		Strings.Portugues ? "SUPER HUMANOS EM SUA\nDURAÇÃO MÁXIMA" : "SUPER HUMAN POWER ALREADY AT ITS\nMAXIMUM DURATION"};
		public static readonly string[] DESC_POWER_CAT_FRENZY = new string[] { Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 15\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 20\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 20\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 25\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 30\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 30\nSECONDS",
		Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 35\nSECONDS",
		Strings.Portugues ? "FRENESI DE ZUMBIS EM SUA\nDURAÇÃO MÁXIMA" : "ZOMBIE FRENZY POWER ALREADY AT ITS\nMAXIMUM DURATION"};
	}

	/// <summary>
	/// Fields here are computed once, on the class's first use and in declaration order.
	/// MESSAGE_ZIGZAG depends on that order.
	/// </summary>
	public class TutorialMessages
	{
		//// Tutorial messages
		public static readonly string MESSAGE_CAT = Strings.Portugues ? "CUIDADO! UM ZUMBI\nATRAVESSOU SUAS\nDEFESAS E DECREMENTOU\nSUA VITALIDADE!" : "WATCH OUT! A ZOMBIE\nPASSED THROUGH\nYOUR DEFENSES AND\nDECREASED YOUR VITALITY!";
		/// <summary>
		/// Four variants chosen by language, then BOUNTY, as with SUPER_HUMAN. The BOUNTY texts say
		/// hunters where the others say humans.
		/// </summary>
		public static readonly string MESSAGE_MOUSE = Strings.Portugues ? Strings.BOUNTY ? "ATENÇÃO! OS\nCAÇADORES SÃO SEUS\nAMIGOS. ACERTÁ-LOS\nDIMINUI SUA\nVITALIDADE." : "ATENÇÃO! OS\nHUMANOS SÃO SEUS\nAMIGOS. ACERTÁ-LOS\nDIMINUI SUA\nVITALIDADE." : Strings.BOUNTY ? "BE CAREFUL! THE BOUNTY\nHUNTERS ARE INNOCENT!\nHITTING THEM DECREASES\nYOUR VITALITY." : "BE CAREFUL! THE\nHUMANS ARE YOUR\nFRIENDS. HITTING\nTHEM DECREASES\nYOUR VITALITY.";
		public static readonly string MESSAGE_MOUSE_MISSILE = Strings.Portugues ? Strings.BOUNTY ? "TENHA CUIDADO COM\nEXPLOSÕES DE MÍSSEIS!\nSE CAÇADORES ESTIVEREM\nPOR PERTO, ELES\nSERÃO ACERTADOS E\nVOCÊ PERDERÁ VITALIDADE." : "TENHA CUIDADO COM\nEXPLOSÕES DE MÍSSEIS!\nSE HUMANOS ESTIVEREM\nPOR PERTO, ELES\nSERÃO ACERTADOS E\nVOCÊ PERDERÁ VITALIDADE." : Strings.BOUNTY ? "BE CAREFUL WITH\nMISSILES'\nEXPLOSIONS! IF\nHUNTERS ARE AROUND\nTHEY WILL BE HIT\nAND YOU WILL LOSE\nVITALITY." : "BE CAREFUL WITH\nMISSILES'\nEXPLOSIONS! IF\nHUMANS ARE AROUND\nTHEY WILL BE HIT\nAND YOU WILL LOSE\nVITALITY.";
		public static readonly string MESSAGE_MOUSE_MISSILE_GUIDED = Strings.Portugues ? Strings.BOUNTY ? "SEJA RÁPIDO E NÃO\nDEIXE OS MÍSSEIS\nACERTAREM OS CAÇADORES." : "SEJA RÁPIDO E NÃO\nDEIXE OS MÍSSEIS\nACERTAREM OS HUMANOS." : Strings.BOUNTY ? "BE QUICK AND DO\nNOT LET THE\nMISSILES HIT THE HUNTERS." : "BE QUICK AND DO\nNOT LET THE\nMISSILES HIT THE HUMANS.";
		/// <summary>
		/// Unlike MESSAGE_MISSILE_GUIDED below, this depends only on the language. Only the
		/// human-facing missile messages above change with BOUNTY.
		/// </summary>
		public static readonly string MESSAGE_MISSILE = Strings.Portugues ? "NÃO DEIXE OS\nMÍSSEIS EXPLOSIVOS\nPASSAREM! ELES\nDECREMENTAM SUA VITALIDADE\nSE VOCÊ NÃO OS\nIMPEDIR." : "DON'T LET THE\nEXPLOSIVE ROCKETS\nPASS! THEY WILL\nDECREASE YOUR VITALITY\nIF YOU DON'T\nSTOP THEM.";
		public static readonly string MESSAGE_MISSILE_GUIDED = Strings.Portugues ? "SEJA ÁGIL E NÃO\nDEIXE OS MÍSSEIS\nATRAVESSAREM A TELA." : "BE QUICK AND DO\nNOT LET THE\nMISSILES CROSS\nTHE SCREEN.";
		public static readonly string MESSAGE_TRAP_CAT = Strings.Portugues ? "CUIDADO!\nEXPLODIR BONECOS\nZUMBIS ESPALHA\nGOSMA POR TODA\nA TELA." : "BEWARE!\nEXPLODING ZOMBIE\nDOLLS SPREADS\nGOO ALL OVER\nTHE SCREEN.";
		public static readonly string MESSAGE_CAT_DISGUISED = Strings.Portugues ? "VOCÊ FOI ENGANADO!\nVOCÊ DEIXOU\nUM HUMANO INFECTADO\nPASSAR DEBAIXO\nDO SEU NARIZ!" : "YOU HAVE BEEN\nDECEIVED! YOU'VE\nJUST LET A\nBITTEN HUMAN\nPASS RIGHT UNDER\nYOUR NOSE!";
		/// <summary>
		/// Copies the reference held by MESSAGE_CAT. Static field initializers run top to bottom,
		/// so this works only while MESSAGE_CAT is declared above it. If the two were swapped, this
		/// field would read MESSAGE_CAT before it is set and keep null.
		/// </summary>
		public static readonly string MESSAGE_ZIGZAG = MESSAGE_CAT;
		public static readonly string TUTO_CAT_MOUSE = Strings.Portugues ? "ACERTE APENAS OS ZUMBIS" : "TAP ONLY THE ZOMBIES";
		public static readonly string TUTO_MISSILE_1 = Strings.Portugues ? "ACERTE O MÍSSIL" : "HIT THE MISSILE";
		/// <summary>
		/// The second step after TUTO_MISSILE_1: the first text asks for one hit on the missile,
		/// and this one asks for another.
		/// </summary>
		public static readonly string TUTO_MISSILE_2 = Strings.Portugues ? "ACERTE NOVAMENTE PARA\nEXPLODIR OS ZUMBIS!" : "HIT AGAIN TO BLOW\nTHE ZOMBIES UP!";
		public static readonly string TUTO_MISSILE_GUIDED = Strings.Portugues ? "ACERTE O ZUMBI SUICIDA!" : "HIT THE SUICIDAL ZOMBIE!";
		public static readonly string TUTO_TRAP_CAT = Strings.Portugues ? "ACERTE APENAS OS\nZUMBIS VERDADEIROS" : "HIT ONLY THE\nTRUE ZOMBIES";
		public static readonly string TUTO_CAT_DISGUISED = Strings.Portugues ? "ACERTE O ZUMBI E\nO HUMANO INFECTADO" : "HIT THE ZOMBIE AND\nTHE BITTEN HUMAN";
		/// <summary>
		/// Written across three lines but still one expression, grouped as Portugues ? (BOUNTY ? …
		/// : …) : (BOUNTY ? … : …).
		/// </summary>
		public static readonly string TUTO_DYNAMITE = Strings.Portugues ?
			Strings.BOUNTY ? "USE UMA BOMBA QUANDO\nESTIVER EM PERIGO" : "USE UMA DINAMITE QUANDO\nESTIVER EM PERIGO" :
			Strings.BOUNTY ? "USE A BOMB\nWHEN YOU ARE IN TROUBLE" : "USE A DYNAMITE\nWHEN YOU ARE IN TROUBLE";
		public static readonly string TUTO_ZIGZAG = Strings.Portugues ? "ACERTE O INSANO\nZUMBI ZIGZAG" : "HIT THE CRAZED\nZIGZAG ZOMBIE";
		public static readonly string TUTO_SWORD = Strings.Portugues ? Strings.BOUNTY ? "DESLIZE SEU DEDO ATRAVÉS DOS\nZUMBIS PARA USAR O SABRE DE LUZ" : "DESLIZE SEU DEDO ATRAVÉS DOS\nZUMBIS PARA USAR A ESPADA" : Strings.BOUNTY ? "SLIDE YOUR FINGER THROUGH THE\nZOMBIES TO USE THE LIGHTSABER" : "SLIDE YOUR FINGER THROUGH THE\nZOMBIES TO USE THE SWORD";
		/// <summary>
		/// TUTO_CANNON and TUTO_COIN depend only on the language, with line breaks placed
		/// differently in each.
		/// </summary>
		public static readonly string TUTO_CANNON = Strings.Portugues ? "USE UM CANHÃO\nPARA AJUDÁ-LO" : "USE A CANNON TO\nHELP YOU";
		public static readonly string TUTO_COIN = Strings.Portugues ? "MOEDAS SÃO USADAS PARA\nCOMPRAR ITENS NA LOJA" : "THE COINS ARE USED\nTO PURCHASE ITEMS\nIN THE STORE";
	}

	/// <summary>
	/// Product identifiers declared as const, so their values are copied into each caller at
	/// compile time, and changing one requires rebuilding those callers. The coin packs come in two
	/// parallel sets, one with the _BH suffix, and nothing in this class chooses between them.
	/// </summary>
	public class ItensName
	{
		public const string COINPACK_1 = "ZSCoinPack1";
		public const string COINPACK_2 = "ZSCoinPack2";
		public const string COINPACK_3 = "ZSCoinPack3";
		public const string COINPACK_4 = "ZSCoinPack4";
		public const string COINPACK_1_BH = "BHCoinPack1";
		public const string COINPACK_2_BH = "BHCoinPack2";
		public const string COINPACK_3_BH = "BHCoinPack3";
		public const string COINPACK_4_BH = "BHCoinPack4";
		/// <summary>
		/// HARDCORE_MODE and KID_MODE have a single value each, with no second set.
		/// </summary>
		public const string HARDCORE_MODE = "JZEHardcoreMode";
		public const string KID_MODE = "JZEKidMode";
	}

	/// <summary>
	/// Confirmation and refusal texts for the store, chosen by language and, for the weapon and
	/// power items, also by BOUNTY.
	/// </summary>
	public class DescriptionStoreItens
	{
		//// Description
		public static readonly string DESCRIPTION_BETTER_LUCK = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR AMULETO\nDA SORTE?" : "DO YOU WANT TO\nPURCHASE LUCKY\nCHARM?";
		public static readonly string DESCRIPTION_SLOW_COINS = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR MOEDAS\nLENTAS?" : "DO YOU WANT TO\nPURCHASE SLOW\nCOINS?";
		public static readonly string DESCRIPTION_HARDCORE_MODE = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR O MODO\nHARDCORE?" : "DO YOU WANT TO\nPURCHASE\nHARDCORE MODE?";
		public static readonly string DESCRIPTION_EXTRA_HEART = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR UM\nCORAÇÃO EXTRA?" : "DO YOU WANT TO\nPURCHASE AN\nEXTRA HEART?";
		public static readonly string DESCRIPTION_COINPACK_1 = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR O PACOTE\nDE MOEDAS 1?" : "DO YOU WANT TO\nPURCHASE COIN\nPACK1?";
		public static readonly string DESCRIPTION_COINPACK_2 = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR O PACOTE\nDE MOEDAS 2?" : "DO YOU WANT TO\nPURCHASE COIN\nPACK2?";
		public static readonly string DESCRIPTION_COINPACK_3 = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR O PACOTE\nDE MOEDAS 3?" : "DO YOU WANT TO\nPURCHASE COIN\nPACK3?";
		/// <summary>
		/// A refusal rather than a question, unlike the purchase prompts around it.
		/// </summary>
		public static readonly string DESCRIPTION_NO_MONEY = Strings.Portugues ? "VOCÊ NÃO TEM\nMOEDAS SUFICIENTES." : "YOU DON'T HAVE\nENOUGH COINS.";
		/// <summary>
		/// DESCRIPTION_SECOND_50 and DESCRIPTION_SECOND_75 hold the same text. Only
		/// DESCRIPTION_SECOND_100 names a cost, and its 1000 is written into the string, not taken
		/// from a price constant.
		/// </summary>
		public static readonly string DESCRIPTION_SECOND_50 = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR SEGUNDA\nCHANCE?" : "DO YOU WANT TO\nPURCHASE SECOND\nCHANCE?";
		public static readonly string DESCRIPTION_SECOND_75 = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR SEGUNDA\nCHANCE?" : "DO YOU WANT TO\nPURCHASE SECOND\nCHANCE?";
		public static readonly string DESCRIPTION_SECOND_100 = Strings.Portugues ? "VOCÊ DESEJA\nCOMPRAR SEGUNDA\nCHANCE - 1000 moedas?" : "DO YOU WANT TO\nPURCHASE SECOND\nCHANCE - 1000 COINS?";
		public static readonly string DESCRIPTION_ALREADY_USED_SECOND = Strings.Portugues ? "VOCÊ JÁ USOU A\nSEGUNDA CHANCE" : "YOU'VE ALREADY\nUSED THE SECOND\nCHANCE";
		public static readonly string DESCRIPTION_COIN_VALUE = Strings.Portugues ? "DESEJA APRIMORAR\nAS MOEDAS PRECIOSAS?" : "DO YOU WANT TO\nUPGRADE THE\nPRECIOUS COINS?";
		public static readonly string DESCRIPTION_SURVIVAL_MODE = Strings.Portugues ? "DESEJA APRIMORAR\nO MODO SURVIVAL?" : "DO YOU WANT TO\nUPGRADE SURVIVAL\nMODE?";
		public static readonly string DESCRIPTION_POWER_GOLDEN_CAT = Strings.Portugues ? "DESEJA APRIMORAR\nOS ZUMBIS DOURADOS?" : "DO YOU WANT TO\nUPGRADE THE\nGOLDEN ZOMBIE POWER?";
		/// <summary>
		/// Same four-way choice as SUPER_HUMAN: language first, then BOUNTY.
		/// </summary>
		public static readonly string DESCRIPTION_POWER_SUPER_MOUSE = Strings.Portugues ? Strings.BOUNTY ? "DESEJA APRIMORAR\nOS CAÇADORES BLINDADOS?" : "DESEJA APRIMORAR\nOS SUPER HUMANOS?" : Strings.BOUNTY ? "DO YOU WANT TO\nUPGRADE THE\nSHIELDED HUNTER POWER?" : "DO YOU WANT TO\nUPGRADE THE\nSUPER HUMAN POWER?";
		public static readonly string DESCRIPTION_POWER_CAT_FRENZY = Strings.Portugues ? "DESEJA APRIMORAR\nO FRENESI DE\nZUMBIS?" : "DO YOU WANT TO\nUPGRADE THE\nZOMBIE FRENZY POWER?";
		public static readonly string DESCRIPTION_DOUBLE_COIN = Strings.Portugues ? "DESEJA COMPRAR\nMOEDAS DUPLAS?" : "DO YOU WANT TO\nPURCHASE\nDOUBLE COIN?";
		public static readonly string DESCRIPTION_SECOND_CHANCE = Strings.Portugues ? "DESEJA COMPRAR\nSEGUNDA CHANCE?" : "DO YOU WANT TO\nPURCHASE\nSECOND CHANCE?";
		/// <summary>
		/// DESCRIPTION_ATOMIC switches between bomb and dynamite with BOUNTY, while
		/// DESCRIPTION_BOMB below names a bomb under both themes.
		/// </summary>
		public static readonly string DESCRIPTION_ATOMIC = Strings.Portugues ? Strings.BOUNTY ? "DESEJA COMPRAR\nUMA BOMBA?" : "DESEJA COMPRAR\nUMA DINAMITE?" : Strings.BOUNTY ? "DO YOU WANT TO\nPURCHASE\nA BOMB?" : "DO YOU WANT TO\nPURCHASE\nA DYNAMITE?";
		public static readonly string DESCRIPTION_SWORD = Strings.Portugues ? Strings.BOUNTY ? "DESEJA APRIMORAR\nO SABRE DE LUZ?" : "DESEJA APRIMORAR\nA ESPADA?" : Strings.BOUNTY ? "DO YOU WANT TO\nUPGRADE THE\nLIGHTSABER?" : "DO YOU WANT TO\nUPGRADE THE\nSWORD?";
		public static readonly string DESCRIPTION_BOMB = Strings.Portugues ? "DESEJA COMPRAR\nUMA BOMBA?" : "DO YOU WANT TO\nPURCHASE\nA BOMB?";
		public static readonly string DESCRIPTION_CANNON = Strings.Portugues ? "DESEJA COMPRAR\nUM CANHÃO?" : "DO YOU WANT TO\nPURCHASE\nA CANNON?";
		/// <summary>
		/// States that a cap was reached without naming the number, so the cap can change without
		/// editing this text. DESCRIPTION_10_CANNON below does the same for cannons.
		/// </summary>
		public static readonly string DESCRIPTION_10_ATOMIC = Strings.Portugues ? "VOCÊ ALCANÇOU A\nQUANTIDADE MÁXIMA\nDE ATÔMICAS" : "YOU REACHED THE\nMAXIMUM QUANTITY\nOF ATOMICS.";
		public static readonly string DESCRIPTION_MAX_UPGRADE = Strings.Portugues ? "VOCÊ ALCANÇOU\nO NÍVEL MÁXIMO\nDE APRIMORAMENTO." : "YOU HAVE REACHED\nTHE MAXIMUM\nUPGRADE LEVEL.";
		/// <summary>
		/// Despite its place among store texts, this asks whether to start the game and does not
		/// mention a purchase.
		/// </summary>
		public static readonly string DESCRIPTION_HARDCORE_SKILL = Strings.Portugues ? "DESEJA COMEÇAR\nO JOGO?" : "DO YOU WANT TO\nSTART THE GAME?";
		public static readonly string DESCRIPTION_10_CANNON = Strings.Portugues ? "VOCÊ ALCANÇOU A\nQUANTIDADE MÁXIMA\nDE CANHÕES." : "YOU'VE REACHED THE\nMAXIMUM QUANTITY\nOF CANNONS.";
	}

	/// <summary>
	/// Texts shown after a purchase or upgrade succeeds, picked per language and, for the power and
	/// bomb items, by BOUNTY.
	/// </summary>
	public class AfterPurchased
	{
		//// After Purchased
		public static readonly string AFTER_BETTER_LUCK = Strings.Portugues ? "AMULETO DA SORTE\nCOMPRADO" : "LUCKY CHARM\nPURCHASED";
		public static readonly string AFTER_SLOW_COINS = Strings.Portugues ? "MOEDAS LENTAS\nCOMPRADO" : "SLOW COINS\nPURCHASED";
		public static readonly string AFTER_HARDCORE_MODE = Strings.Portugues ? "HARDCORE\nCOMPRADO" : "HARDCORE\nPURCHASED";
		public static readonly string AFTER_EXTRA_HEART = Strings.Portugues ? "CORAÇÃO EXTRA\nCOMPRADO" : "EXTRA HEART\nPURCHASED";
		public static readonly string AFTER_COINPACK_1 = Strings.Portugues ? "MOEDAS COMPRADAS" : "COINS PURCHASED";
		/// <summary>
		/// AFTER_COINPACK_2 and AFTER_COINPACK_3 copy the reference in AFTER_COINPACK_1. This works
		/// only because that field is declared above them, since static initializers run in
		/// declaration order. Reordering would leave them null.
		/// </summary>
		public static readonly string AFTER_COINPACK_2 = AFTER_COINPACK_1;
		public static readonly string AFTER_COINPACK_3 = AFTER_COINPACK_1;
		/// <summary>
		/// Generic wording that names no item, so it can serve any item already owned.
		/// </summary>
		public static readonly string ALREADY_BOUGHT = Strings.Portugues ? "VOCÊ JÁ COMPROU\nESTE ITEM" : "YOU HAVE ALREADY\nPURCHASED THIS\nITEM";
		public static readonly string AFTER_SECOND_CHANCE = Strings.Portugues ? "SEGUNDA CHANCE\nCOMPRADO" : "SECOND CHANCE\nPURCHASED";
		/// <summary>
		/// Phrased as a question, unlike the other texts in this class, which confirm a finished
		/// purchase.
		/// </summary>
		public static readonly string AFTER_SECOND_CHANCE_100 = Strings.Portugues ? "VOCÊ ESTÁ PREPARADO\nPARA ATIVAR SUA\nSEGUNDA CHANCE?" : "ARE YOU PREPARED\nTO ACTIVATE YOUR\nSECOND CHANCE?";
		public static readonly string AFTER_COIN_VALUE = Strings.Portugues ? "MOEDAS PRECIOSAS\nAPRIMORADO" : "PRECIOUS COINS\nUPGRADED";
		public static readonly string AFTER_SURVIVAL_MODE = Strings.Portugues ? "MODO SOBREVIVÊNCIA\nCOMPRADO" : "SURVIVAL MODE\nPURCHASED";
		public static readonly string AFTER_POWER_GOLDEN_CAT = Strings.Portugues ? "ZUMBIS DOURADOS\nAPRIMORADOS" : "GOLDEN ZOMBIE\nPOWER UPGRADED";
		public static readonly string AFTER_POWER_SUPER_MOUSE = Strings.Portugues ? Strings.BOUNTY ? "CAÇADORES BLINDADOS\nAPRIMORADO" : "SUPER HUMANOS\nAPRIMORADO" : Strings.BOUNTY ? "SHIELDED HUNTER\nPOWER UPGRADED" : "SUPER HUMAN\nPOWER UPGRADED";
		public static readonly string AFTER_POWER_CAT_FRENZY = Strings.Portugues ? "FRENESI DE ZUMBIS\nAPRIMORADO" : "ZOMBIE FRENZY\nPOWER UPGRADED";
		public static readonly string AFTER_DOUBLE_COINS = Strings.Portugues ? "MOEDAS DUPLAS\nCOMPRADO" : "DOUBLE COINS\nPURCHASED";
		public static readonly string AFTER_ATOMIC = Strings.Portugues ? Strings.BOUNTY ? "BOMBA COMPRADA" : "DINAMITE COMPRADA" : Strings.BOUNTY ? "BOMB PURCHASED" : "DYNAMITE PURCHASED";
	}

	/// <summary>
	/// Status texts for the store connection and payment outcomes. Each field here depends only on
	/// the language.
	/// </summary>
	public class PurchaseEvents
	{
		// Purchase Events
		public static readonly string TEXT_RETRIEVING_PRODUCT_LIST = Strings.Portugues ? "CONECTANDO-SE\nÀ LOJA..." : "CONNECTING TO\nTHE SHOP...";
		public static readonly string TEXT_CANNOT_MAKE_PAYMENTS = Strings.Portugues ? "USUÁRIO NÃO PODE\nEFETUAR PAGAMENTOS" : "CANNOT MAKE\nPAYMENTS";
		public static readonly string TEXT_NO_SHOP_CONNECTION = Strings.Portugues ? "SEM CONEXÃO\nCOM A LOJA" : "NO SHOP\nCONNECTION";
		public static readonly string TEXT_PURCHASING_ITEM = Strings.Portugues ? "COMPRANDO ITEM" : "PURCHASING ITEM";
		public static readonly string TEXT_PURCHASE_FAILED = Strings.Portugues ? "COMPRA\nFALHOU" : "PURCHASE\nFAILED";
		public static readonly string TEXT_PURCHASE_CANCELLED = Strings.Portugues ? "COMPRA\nCANCELADA" : "PURCHASE\nCANCELLED";
		public static readonly string TEXT_PURCHASE_SUCESSFULL = Strings.Portugues ? "COMPRA EFETUADA\nCOM SUCESSO" : "PURCHASE\nSUCESSFULL";
		public static readonly string TEXT_SUCCESS = Strings.Portugues ? "SUCESSO" : "SUCCESS";
		public static readonly string TEXT_FAILED = Strings.Portugues ? "FALHA" : "FAILED";
	}
	
	/// <summary>
	/// A keyed lookup of interface labels that is complete by construction. The static constructor
	/// fills and checks a dictionary before any caller can reach GetInterfaceText.
	/// </summary>
	public class InterfaceTexts
	{
		/// <summary>
		/// Written only by the static constructor, and assigned once, after the dictionary is full.
		/// </summary>
		private static readonly Dictionary<eTexts, string> INTERFACE_TEXTS;
		
		/// <summary>
		/// Every member needs exactly one text in the static constructor, which checks this.
		/// Members take the implicit values 0, 1, 2 and so on in declaration order, so inserting
		/// one in the middle renumbers every member after it.
		/// </summary>
		public enum eTexts
		{
			MainMenu_Missions,
			MainMenu_Shop,
			MainMenu_FBScores,
			MainMenu_FBIncentivize,
			Store_MoreCoins,
			Store_ClickTheItem,
			CoinScore_RestorePurchases,
			Loading_Loading,
			Modal_No,
			Modal_Yes,
			Modal_Cancel,
			Score_FBInvite,
			Missions_NextLevel,
			Missions_Reward,
			Missions_Skip,
			Missions_Completed,
			MissionCompletePopUp_Complete,
			MissionCompletePopUp_SetComplete,
			HighScore_New,
			HighScore_HighScore,
			HighScore_Share,
			HighScore_Skip,
			Tutorial_Continue,
			Tutorial_CannonDescription,
			Tutorial_InfectedDescription,
			Tutorial_NormalZombieDescription,
			Tutorial_Dynamite,
			Tutorial_ExplosiveRocket,
			Tutorial_SuicideZombie,
			Tutorial_Sword,
			Tutorial_ZombieDoll,
			Tutorial_ZigZag,
			Credits_DevLead,
			Credits_DevAndProduction,
			Credits_GameDesign,
			Credits_Production,
			Credits_Art,
			Credits_Sound,
			Credits_Thanks,
			Credits_Music,
			GameOver_LetsBuy,
			GameOver_YourScore,
			GameOver_YourHighScore,
			GameOver_Menu,
			GameOver_PlayAgain,
			HardcoreMode_IAmRich,
			HardcoreMode_IHaveSkills,
			HardcoreMode_Score500k,
			HardcoreMode_Skip,
			HardcoreMode_IAmANoob,
			Pause_Resume,
			Pause_Restart,
			Settings_ResetTutorial,
			Settings_Credits,
			Settings_FBLogoff,
			Ingame_Survival,
			Ingame_DoubleCoinsLeft,
			Ingame_MoreCoinsLeft,
			Ingame_SlowCoinsLeft,
			Ingame_SecondChance,
			TutorialIngame_TouchHeart,
			TutorialIngame_Pandoras,
			CoinStore_Pack1Name,
			CoinStore_Pack1Description,
			CoinStore_Pack2Name,
			CoinStore_Pack2Description,
			CoinStore_Pack3Name,
			CoinStore_Pack3Description,
			CoinStore_Pack4Name,
			CoinStore_Pack4Description,
			HardcoreMode_Pay,
			HardcoreMode_Unlock,
			MainMenu_Play,
			Store_Buy,
			MainMenu_More,
			MainMenu_Apps,
			Hardcore_Score2x,
			Hardcore_NoHeartSpawn,
			Tutorial_TakeHimDown,
			Hardcore_UnlockHardcorePrice,
			GameOver_PlayAgain_Again,
			GameOver_GrabArmorSuit,
			Store_MoreCoins_Coins,
			Store_OfertaLimitada,
			Store_GrabArmor,
			CoinStore_SpecialOfferTitle,
			CoinStore_SpecialOfferDesc,
			GameOver_ActivateArmorSuit,
			GameOver_DeactivateArmorSuit,
			CoinScore_HiddenTitle,
			GameOver_GrabPumpkinZombie,
			GameOver_ActivatePumpkinZombie,
			GameOver_DeactivatePumpkinZombie,
			/// <summary>
			/// A member added at the end needs its own texts.Add call in the static constructor, or
			/// the checks there fail.
			/// </summary>
			CoinStore_Bonus,
			Store_HalloweenLimitedOffer
		}
		
		/// <summary>
		/// Runs once, on the first access to InterfaceTexts, and finishes before GetInterfaceText
		/// can read anything. If an Add throws here, the type fails to initialize, and later uses
		/// of the class raise TypeInitializationException.
		/// </summary>
		static InterfaceTexts()
		{
			// Filled as a local and stored in INTERFACE_TEXTS only at the end, so the field never
			// points to a partly filled dictionary.
			Dictionary<eTexts, string> texts = new Dictionary<eTexts, string>();
		
			// Dictionary.Add throws ArgumentException on a repeated key, so adding the same eTexts
			// twice breaks initialization. The Add calls may come in any order and need not follow
			// the enum; Settings_Credits is added before Settings_ResetTutorial here, for example.
			texts.Add(eTexts.MainMenu_Missions, Portugues ? "MISSÕES" : "MISSIONS");
			texts.Add(eTexts.MainMenu_Shop, Portugues ? "LOJA" : "SHOP");
			texts.Add(eTexts.MainMenu_FBScores, Portugues ? "RANKING" : "RANKING");
			// The reward is the same constant as in FACEBOOK_LOGIN_PRIZE_MSG.
			texts.Add(eTexts.MainMenu_FBIncentivize, Portugues ? "ENTRE NO FACEBOOK E\nRECEBA " + Constantes.COINS_FACE_INCENTIVIZE + " MOEDAS" : "LOG ON TO FACEBOOK\nTO RECEIVE " + Constantes.COINS_FACE_INCENTIVIZE + " COINS");
			texts.Add(eTexts.Store_MoreCoins, Portugues ? "MAIS" : "MORE");
			texts.Add(eTexts.Store_ClickTheItem, Portugues ? "TOQUE NO ITEM E\nDEPOIS TOQUE NO\nBOTÃO COMPRAR" : "TOUCH THE ITEM\nAND THEN TOUCH\nTHE BUY BUTTON");
			texts.Add(eTexts.CoinScore_RestorePurchases, Portugues ? "RESTAURAR COMPRAS" : "RESTORE PURCHASES");
			texts.Add(eTexts.Loading_Loading, Portugues ? "CARREGANDO..." : "LOADING...");
			texts.Add(eTexts.Modal_No, Portugues ? "NÃO" : "NO");
			texts.Add(eTexts.Modal_Yes, Portugues ? "SIM" : "YES");
			texts.Add(eTexts.Modal_Cancel, Portugues ? "CANCELAR" : "CANCEL");
			texts.Add(eTexts.Score_FBInvite, Portugues ? "CONVIDE AMIGOS" : "INVITE FRIENDS");
			texts.Add(eTexts.Missions_NextLevel, Portugues ? "PRÓXIMO NÍVEL" : "NEXT LEVEL");
			texts.Add(eTexts.Missions_Reward, Portugues ? "RECOMPENSA" : "REWARD!!!");
			texts.Add(eTexts.Missions_Skip, Portugues ? "*MISSÕES PODEM SER PULADAS NA LOJA" : "*MISSIONS CAN BE SKIPPED IN THE SHOP");
			texts.Add(eTexts.Missions_Completed, Portugues ? "PROGRESSO" : "PROGRESS");
			texts.Add(eTexts.MissionCompletePopUp_Complete, Portugues ? "MISSÃO COMPLETA" : "MISSION COMPLETE");
			texts.Add(eTexts.MissionCompletePopUp_SetComplete, Portugues ? "SÉRIE DE MISSÕES COMPLETA" : "MISSION SET COMPLETE");
			texts.Add(eTexts.HighScore_New, Portugues ? "NOVO" : "NEW");
			texts.Add(eTexts.HighScore_HighScore, Portugues ? "RECORDE" : "HIGH SCORE");
			texts.Add(eTexts.HighScore_Share, Portugues ? "COMPARTILHAR" : "SHARE");
			texts.Add(eTexts.HighScore_Skip, Portugues ? "OK" : "OK");
			texts.Add(eTexts.Tutorial_Continue, Portugues ? "CONTINUAR" : "CONTINUE");
			texts.Add(eTexts.Tutorial_CannonDescription, Portugues ? "ESTÁ TENDO PROBLEMAS\nCOM MUITOS ZUMBIS? UM\nCANHÃO PODERIA AJUDÁ-LO,\nMATANDO VÁRIOS DELES\nAUTOMATICAMENTE!" : "ARE YOU IN TROUBLE? A\nCANNON COULD HELP YOU,\nAUTOMATICALLY KILLING A\nBUNCH OF ZOMBIES FOR YOU!");
			texts.Add(eTexts.Tutorial_InfectedDescription, Portugues ? "OH NÃO! ALGUNS HUMANOS\nESTÃO SE TRANSFORMANDO\nEM ZUMBIS! NÃO OS DEIXE\nESCAPAR!" : "OH NO! SOME HUMANS\nARE TURNING INTO ZOMBIES!\nDON'T LET THEM GET AWAY!");
			// The parentheses do not change the meaning: the unparenthesised form elsewhere groups
			// the same way, by language first and then BOUNTY.
			texts.Add(eTexts.Tutorial_NormalZombieDescription, Portugues ? (BOUNTY ? "OS ZUMBIS QUEREM\nIMPEDIR QUE OS CAÇADORES\nALCANCEM UM LUGAR MAIS\nSEGURO. NÃO DEIXE ISTO\nACONTECER! ELIMINE-OS!" : "OS ZUMBIS QUEREM\nIMPEDIR QUE OS HUMANOS\nALCANCEM UM LUGAR MAIS\nSEGURO. NÃO DEIXE ISTO\nACONTECER! ELIMINE-OS!") : (BOUNTY ? "THE ZOMBIES WANT TO\nPREVENT THE BOUNTY\nHUNTERS FROM REACHING\nA SAFER PLACE. DON'T\nLET THAT HAPPEN!" : "THE ZOMBIES WANT TO\nPREVENT THE HUMANS FROM\nREACHING A SAFER PLACE.\nDON'T LET THAT HAPPEN!\nTAKE THEM DOWN!"));
			texts.Add(eTexts.Tutorial_Dynamite, Portugues ? (BOUNTY ? "OS CAÇADORES ARRUMARAM\nUMA NOVA ARMA! ELES\nESTÃO USANDO BOMBAS\nPARA DESTRUIR TODOS\nOS INIMIGOS QUANDO\nESTÃO CERCADOS!" : "OS HUMANOS ARRUMARAM\nUMA NOVA ARMA! ELES\nESTÃO USANDO DINAMITES\nPARA DESTRUIR TODOS\nOS INIMIGOS QUANDO\nESTÃO CERCADOS!") : (BOUNTY ? "YOU'VE GOT A NEW WEAPON!\nUSE BOMBS TO DESTROY\nEVERY ENEMY ON SIGHT\nWHEN THE BOUNTY HUNTERS\nARE OVERWHELMED." : "THE HUMANS GOT A NEW\nWEAPON! THEY ARE USING\nDYNAMITES TO DESTROY\nEVERY ENEMY ON\nSIGHT WHEN THEY ARE\nOVERWHELMED."));
			texts.Add(eTexts.Tutorial_ExplosiveRocket, Portugues ? "OS ZUMBIS AGORA\nESTÃO LANÇANDO MÍSSEIS\nEXPLOSIVOS! NÃO OS DEIXE\nQUEBRAR SUAS DEFESAS!" : "THE ZOMBIES ARE NOW\nLAUNCHING EXPLOSIVE\nROCKETS! DON'T LET\nTHEM BREAK THROUGH\nYOUR DEFENSES!");
			texts.Add(eTexts.Tutorial_SuicideZombie, Portugues ? (BOUNTY ? "ZUMBIS SUICIDAS ESTÃO\nSE AMARRANDO A MÍSSEIS E\nSE LANÇANDO CONTRA OS\nCAÇADORES. ELES SÃO MUITO\nRÁPIDOS! ELIMINE-OS!" : "ZUMBIS SUICIDAS ESTÃO\nSE AMARRANDO A MÍSSEIS E\nSE LANÇANDO CONTRA OS\nHUMANOS. ELES SÃO MUITO\nRÁPIDOS! ELIMINE-OS!") : (BOUNTY ? "SUICIDAL ZOMBIES ARE\nLAUNCHING THEMSELVES\nAGAINST BOUNTY HUNTERS,\nTIED TO MISSILES. THEY ARE\nVERY FAST! STOP THEM!" : "SUICIDAL ZOMBIES ARE\nLAUNCHING THEMSELVES\nAGAINST HUMANS, TIED TO\nMISSILES. THEY ARE VERY\nFAST! STOP THEM!"));
			texts.Add(eTexts.Tutorial_Sword, Portugues ? (BOUNTY ? "VOCÊ SABIA QUE VOCÊ TEM\nUM SABRE DE LUZ? DESLIZE SEU\nDEDO PARA ELIMINAR VÁRIOS\nZUMBIS AO MESMO TEMPO!" : "VOCÊ SABIA QUE VOCÊ TEM\nUMA ESPADA? DESLIZE O\nDEDO PARA ELIMINAR VÁRIOS\nZUMBIS AO MESMO TEMPO!") : (BOUNTY ? "DID YOU KNOW THAT YOU\nHAVE A LIGHTSABER? SLIDE\nYOUR FINGER THROUGH THE\nZOMBIES TO KILL THEM ALL!" : "DID YOU KNOW THAT YOU\nHAVE A SWORD? SLIDE\nYOUR FINGER THROUGH THE\nZOMBIES TO KILL THEM ALL!"));
			texts.Add(eTexts.Tutorial_ZombieDoll, Portugues ? "OS ZUMBIS FANFARRÕES\nESTÃO USANDO BONECOS\nCHEIOS DE GOSMA VERDE\nPARA LHE ENGANAR! SE VOCÊ\nACERTAR UM DELES, ELE\nEXPLODE E ESPALHA GOSMA\nPOR TODA A TELA. TENHA\nATENÇÃO E ACERTE APENAS OS\nZUMBIS VERDADEIROS!" : "THE CUNNING ZOMBIES\nARE SENDING DOLLS FILLED\nWITH GREEN GOO TO\nDECEIVE YOU. IF YOU HIT\nTHEM, THEY EXPLODE AND\nSPREAD GOO ALL OVER\nTHE PLACE. BE SURE\nTO HIT ONLY REAL ZOMBIES!");
			texts.Add(eTexts.Tutorial_ZigZag, Portugues ? "O INSANO ZUMBI ZIGZAG\nMUDA DE POSIÇÃO A TODO\nMOMENTO. SEJA ÁGIL E NÃO\nO DEIXE ESCAPAR!" : "THE ZIGZAG ZOMBIE KEEPS\nCHANGING POSITIONS FROM\nTIME TO TIME. BE CAREFUL\nAND DO NOT LET HIM PASS!");
			texts.Add(eTexts.Credits_DevLead, Portugues ? "PROGRAMAÇÃO" : "DEVELOPMENT LEAD");
			texts.Add(eTexts.Credits_DevAndProduction, Portugues ? "PROGRAMAÇÃO E PRODUÇÃO" : "DEVELOPMENT AND PRODUCTION");
			texts.Add(eTexts.Credits_GameDesign, Portugues ? "GAME DESIGN" : "GAME DESIGN");
			texts.Add(eTexts.Credits_Production, Portugues ? "PRODUÇÃO" : "PRODUCTION LEAD");
			texts.Add(eTexts.Credits_Art, Portugues ? "ARTE" : "ART");
			texts.Add(eTexts.Credits_Sound, Portugues ? "PRODUÇÃO SONORA" : "SOUND PRODUCTION");
			texts.Add(eTexts.Credits_Thanks, Portugues ? "AGRADECIMENTOS AO SAM\nRIVERS, ALEX MORGAN E\nTODA A GALERA DA BLUEFERN STUDIO." : "THANKS TO SAM RIVERS,\nALEX MORGAN AND ALL\nFOLKS AT BLUEFERN STUDIO.");
			texts.Add(eTexts.Credits_Music, Portugues ? "MÚSICAS POR PREMIUMBEAT.COM" : "MUSIC BY PREMIUMBEAT.COM");
			texts.Add(eTexts.GameOver_LetsBuy, Portugues ? "VAMOS COMPRAR UM PACOTE\nDE MOEDAS DUPLAS! TOQUE\nNESTE BOTÃO PARA IR À LOJA." : "LET'S BUY A DOUBLE COINS\nPACK! TOUCH THIS BUTTON\nTO GO TO THE STORE.");
			texts.Add(eTexts.GameOver_YourScore, Portugues ? "PONTUAÇÃO" : "YOUR SCORE");
			texts.Add(eTexts.GameOver_YourHighScore, Portugues ? "SEU RECORDE" : "YOUR HIGH SCORE");
			texts.Add(eTexts.GameOver_Menu, Portugues ? "MENU" : "MENU");
			texts.Add(eTexts.GameOver_PlayAgain, Portugues ? "JOGAR" : "PLAY");
			texts.Add(eTexts.HardcoreMode_IAmRich, Portugues ? "SOU RICO" : "I AM RICH");
			texts.Add(eTexts.HardcoreMode_IHaveSkills, Portugues ? "SOU MUITO BOM" : "I HAVE SKILLS");
			// Plain concatenation uses the number's default ToString, so there are no group
			// separators. A value of 250000 shows as "SCORE 250000", whereas
			// MESSAGE_UNLOCKED_HARDCORE formats the same constant with "#,#".
			texts.Add(eTexts.HardcoreMode_Score500k, Portugues ? "PONTUE " + Constantes.StorePrices.POINTS_TO_HARDCORE : "SCORE " + Constantes.StorePrices.POINTS_TO_HARDCORE);
			texts.Add(eTexts.HardcoreMode_Skip, Portugues ? "DESISTO" : "SKIP");
			texts.Add(eTexts.HardcoreMode_IAmANoob, Portugues ? "SOU NOOB" : "I AM A NOOB");
			texts.Add(eTexts.Pause_Resume, Portugues ? "CONTINUAR" : "RESUME");
			texts.Add(eTexts.Pause_Restart, Portugues ? "RECOMEÇAR" : "RESTART");
			texts.Add(eTexts.Settings_Credits, Portugues ? "CRÉDITOS" : "CREDITS");
			texts.Add(eTexts.Settings_ResetTutorial, Portugues ? "RESETAR TUTORIAL" : "RESET TUTORIAL");
			texts.Add(eTexts.Settings_FBLogoff, Portugues ? "LOGOFF" : "LOGOFF");
			texts.Add(eTexts.Ingame_Survival, Portugues ? "MODO\nSOBREVIVÊNCIA" : "SURVIVAL\nMODE");
			texts.Add(eTexts.Ingame_DoubleCoinsLeft, Portugues ? "000 'MOEDAS DUPLAS' RESTANTES" : "000 ITEM DOUBLE COINS LEFT");
			texts.Add(eTexts.Ingame_MoreCoinsLeft, Portugues ? "000 'MAIS MOEDAS' RESTANTES" : "000 ITEM MORE COINS LEFT");
			texts.Add(eTexts.Ingame_SlowCoinsLeft, Portugues ? "000 'MOEDAS LENTAS' RESTANTES" : "000 ITEM SLOW COINS LEFT");
			texts.Add(eTexts.Ingame_SecondChance, Portugues ? "SEGUNDA CHANCE!" : "SECOND CHANCE!");
			texts.Add(eTexts.TutorialIngame_TouchHeart, Portugues ? "TOQUE O CORAÇÃO\nPARA RECUPERAR VIDA" : "TOUCH THE HEART\nTO RESTORE LIFE");
			texts.Add(eTexts.TutorialIngame_Pandoras, Portugues ? "ACERTE A CAIXA PARA\nATIVAR UM DOS TRÊS\nPODERES MISTERIOSOS" : "HIT THE BOX TO USE\nONE OF THE THREE\nMYSTERIOUS POWERS");
			// The pack size is concatenated unformatted before the word, so 5000 gives "5000
			// COINS". Pack2, Pack3 and Pack4 below build their names the same way from their own
			// constants.
			texts.Add(eTexts.CoinStore_Pack1Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK1 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK1 + " COINS");
			texts.Add(eTexts.CoinStore_Pack1Description, Portugues ? "MAIS BARATO QUE UM REFRI E UM CACHORRO-\nQUENTE DA CANTINA!" : "CHEAPER THAN A HOT DOG AND A SOFT DRINK\nAT THE PARK!");
			texts.Add(eTexts.CoinStore_Pack2Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK2 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK2 + " COINS");
			texts.Add(eTexts.CoinStore_Pack2Description, Portugues ? "HEY, VEGETA, QUANTAS MOEDAS VÊM NESSE\nPACOTE? MAIS DE OITO MIL!!!" : "HEY, VEGETA, HOW MANY COINS ARE THERE IN\nTHIS PACK? OVER NINE THOUSAND!!!");
			texts.Add(eTexts.CoinStore_Pack3Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK3 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK3 + " COINS");
			texts.Add(eTexts.CoinStore_Pack3Description, Portugues ? "SUA FORTUNA VAI TE DEIXAR TÃO PODEROSO\nQUE A ZUMBIZADA VAI ATÉ VOLTAR PRA COVA!" : "THE ZOMBIES WILL GO BACK TO THEIR GRAVES\nIN FEAR OF YOUR MASSIVE FORTUNE!");
			texts.Add(eTexts.CoinStore_Pack4Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK4 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK4 + " COINS");
			texts.Add(eTexts.CoinStore_Pack4Description, Portugues ? "DARIA ATÉ PRA CONTRATAR ALGUÉM PRA JOGAR\nPOR VOCÊ COM TANTAS MOEDAS ASSIM!" : "YOU COULD EVEN HIRE SOMEONE TO PLAY FOR\nYOU WITH THIS INSANE QUANTITY OF COINS!");
			// Single words, unlike the longer HARDCORE_UNLOCK_PAY field in Strings, which ends
			// with a space for an appended amount.
			texts.Add(eTexts.HardcoreMode_Pay, Portugues ? "PAGUE" : "PAY");
			texts.Add(eTexts.HardcoreMode_Unlock, Portugues ? "LIBERE" : "UNLOCK");
			texts.Add(eTexts.MainMenu_Play, Portugues ? "INICIAR O\nAPOCALIPSE" : "START THE\nAPOCALYPSE");
			texts.Add(eTexts.Store_Buy, Portugues ? "COMPRAR" : "BUY");
			texts.Add(eTexts.MainMenu_More, Portugues ? "MAIS" : "MORE");
			texts.Add(eTexts.MainMenu_Apps, Portugues ? "JOGOS" : "GAMES");
			texts.Add(eTexts.Hardcore_Score2x, Portugues ? "PONTOS X2" : "SCORE X2");
			texts.Add(eTexts.Hardcore_NoHeartSpawn, Portugues ? "RECUPERAÇÃO DE\nVIDA DESATIVADA" : "NO SPAWNING\nOF HEARTS");
			texts.Add(eTexts.Tutorial_TakeHimDown, Portugues ? "DETONE O\nZUMBI !!!" : "TAKE HIM\nDOWN !!!");
			// Both branches build the same text. Prepending "" turns PRICE_HARDCORE into its
			// default string form, so this entry does not depend on the language.
			texts.Add(eTexts.Hardcore_UnlockHardcorePrice, Portugues ? "" + Constantes.StorePrices.PRICE_HARDCORE : "" + Constantes.StorePrices.PRICE_HARDCORE);
			texts.Add(eTexts.GameOver_PlayAgain_Again, Portugues ? "NOVAMENTE" : "AGAIN");
			// GameOver_GrabArmorSuit and Store_GrabArmor hold identical text but are separate
			// entries, so editing one leaves the other unchanged.
			texts.Add(eTexts.GameOver_GrabArmorSuit, Portugues ? (BOUNTY ? "HUMANO\nDESESPERADO\n' CLIQUE AQUI '" : "ARMADURA\nDE COMBATE\n' CLIQUE AQUI '") : (BOUNTY ? "DESPERATE\nHUMAN\n> CLICK HERE <" : "ARMORED\nBATTLE SUIT\n> CLICK HERE <"));
			texts.Add(eTexts.Store_MoreCoins_Coins, Portugues ? "MOEDAS" : "COINS");
			texts.Add(eTexts.Store_OfertaLimitada, Portugues ? "OFERTA\nLIMITADA" : "LIMITED\nOFFER");
			texts.Add(eTexts.Store_GrabArmor, Portugues ? (BOUNTY ? "HUMANO\nDESESPERADO\n' CLIQUE AQUI '" : "ARMADURA\nDE COMBATE\n' CLIQUE AQUI '") : (BOUNTY ? "DESPERATE\nHUMAN\n> CLICK HERE <" : "ARMORED\nBATTLE SUIT\n> CLICK HERE <"));
			texts.Add(eTexts.CoinStore_SpecialOfferTitle, Portugues ? "OFERTAS ESPECIAIS" : "SPECIAL OFFERS");
			// The bonus list is indented with spaces inside the string. Only the first listed
			// costume changes with BOUNTY.
			texts.Add(eTexts.CoinStore_SpecialOfferDesc, Portugues ? (BOUNTY ? "COMPRE PACOTES DE MOEDAS\nE GANHE SKINS BÔNUS:\n   * HUMANO DESESPERADO\n   * ZUMBI CABEÇA DE ABÓBORA" : "COMPRE PACOTES DE MOEDAS\nE GANHE SKINS BÔNUS:\n   * ARMADURA DE COMBATE\n   * ZUMBI CABEÇA DE ABÓBORA") : (BOUNTY ? "BUY COIN PACKS AND UNLOCK\nSPECIAL BONUS COSTUMES:\n   * DESPERATE HUMAN\n   * JACK-O'-LANTERN ZOMBIE" : "BUY COIN PACKS AND UNLOCK\nSPECIAL BONUS COSTUMES:\n   * ARMORED BATTLE SUIT\n   * JACK-O'-LANTERN ZOMBIE"));
			texts.Add(eTexts.GameOver_ActivateArmorSuit, Portugues ? "ATIVAR\nARMADURA" : "ACTIVATE\nARMOR SUIT");
			texts.Add(eTexts.GameOver_DeactivateArmorSuit, Portugues ? "DESATIVAR\nARMADURA" : "DEACTIVATE\nARMOR SUIT");
			texts.Add(eTexts.CoinScore_HiddenTitle, Portugues ? "LOJA DE MOEDAS" : "COIN STORE");
			texts.Add(eTexts.GameOver_GrabPumpkinZombie, Portugues ? "CABEÇA DE\nABÓBORA\n' CLIQUE AQUI '" : "JACK-O'-\nZOMBIE\n> CLICK HERE <");
			texts.Add(eTexts.GameOver_ActivatePumpkinZombie, Portugues ? "ATIVAR\nZUMBI CABEÇA\nDE ABÓBORA" : "ACTIVATE\nJACK-O'-LANTERN\nZOMBIE");
			texts.Add(eTexts.GameOver_DeactivatePumpkinZombie, Portugues ? "DESATIVAR\nZUMBI CABEÇA\nDE ABÓBORA" : "DEACTIVATE\nJACK-O'-LANTERN\nZOMBIE");
			texts.Add(eTexts.CoinStore_Bonus, Portugues ? "BÔNUS:" : "BONUS:");
			texts.Add(eTexts.Store_HalloweenLimitedOffer, Portugues ? "MAIS PERSONAGENS\nE MAIS MOEDAS" : "BONUS COSTUMES\nAND MORE COINS");
			
			// From here on, INTERFACE_TEXTS holds the complete dictionary, and nothing later
			// replaces or modifies it in this class.
			INTERFACE_TEXTS = texts;
			
			// assert values
			Util.AssertTrue(System.Enum.GetValues(typeof(eTexts)).Length == INTERFACE_TEXTS.Count, "Invalid number of entries in the INTERFACE_TEXTS dictionary");
			// Together with the count check just before it, this loop requires a text for every
			// enum value. Keys come only from eTexts and Add rejects duplicates, so equal counts
			// already imply that every value is present. The loop adds a message naming the first
			// missing key.
			foreach (eTexts enumText in System.Enum.GetValues(typeof(eTexts)))
			{
				Util.AssertTrue(INTERFACE_TEXTS.ContainsKey(enumText), "Missing InterfaceTexts.eTexts enum key in the INTERFACE_TEXTS dictionary: " + enumText);
			}
		}
		
		/// <summary>
		/// Returns the text chosen at initialization, so the same string object comes back on every
		/// call for a given key.
		/// </summary>
		public static string GetInterfaceText(eTexts enumText)
		{
			// Checks the key first so that a miss is reported with the enum value in its message.
			// The indexer on the next line throws KeyNotFoundException for an absent key.
			Util.AssertTrue(INTERFACE_TEXTS.ContainsKey(enumText), "enumText not found: " + enumText);
			return INTERFACE_TEXTS[enumText];
		}
	}

	/// <summary>
	/// Each text starts with a space so a count can be placed in front: 3 + LUCKY_CHARM gives "3
	/// 'LUCKY CHARMS' LEFT".
	/// </summary>
	public class InGameItemsLeft
	{
		public static readonly string LUCKY_CHARM = Strings.Portugues ? " 'AMULETOS DA SORTE' RESTANTES" : " 'LUCKY CHARMS' LEFT";
		public static readonly string SLOW_COINS = Strings.Portugues ? " 'MOEDAS LENTAS' RESTANTES" : " 'SLOW COINS' LEFT";
		public static readonly string DOUBLE_COINS = Strings.Portugues ? " 'MOEDAS DUPLAS' RESTANTES" : " 'DOUBLE COINS' LEFT";
	}

	/// <summary>
	/// The collection initializer calls Add for each pair in order, so a repeated Enums.Missions
	/// key throws while Strings initializes. Nothing here checks that every mission has an entry,
	/// so an indexer lookup for an absent mission throws KeyNotFoundException. The numbers are
	/// written into the texts, with dots as group separators in Portuguese and commas in English,
	/// such as 50.000 versus 50,000.
	/// </summary>
	public static readonly System.Collections.Generic.Dictionary<Enums.Missions, string> MISSIONS_DESCRIPTIONS = new System.Collections.Generic.Dictionary<Enums.Missions, string>()
	{
		{ Enums.Missions.Score1000Points, Portugues ? "FAÇA 1.000 PONTOS" : "SCORE 1,000 POINTS" },
		{ Enums.Missions.Get20Coins, Portugues ? "COLETE 20 MOEDAS" : "GET 20 COINS" },
		{ Enums.Missions.Get1Box, Portugues ? "COLETE 1 CAIXA MISTERIOSA" : "GET 1 MYSTERY BOX" },
		{ Enums.Missions.Kill50Zombies, Portugues ? "ELIMINE 50 ZUMBIS" : "KILL 50 ZOMBIES" },
		{ Enums.Missions.EnteredHardcoreMode, Portugues ? "VISITE A TELA DO MODO HARDCORE" : "VISIT THE HARDCORE MODE SCREEN" },
		{ Enums.Missions.Buy1Dynamite, Portugues ? BOUNTY ? "COMPRE 1 BOMBA" : "COMPRE 1 DINAMITE" : BOUNTY ? "BUY 1 BOMB" : "BUY 1 DYNAMITE" },
		{ Enums.Missions.Let50Humans, Portugues ? BOUNTY ? "SALVE 50 CAÇADORES" : "SALVE 50 HUMANOS" : BOUNTY ? "SAVE 50 BOUNTY HUNTERS" : "SAVE 50 HUMANS" },
		{ Enums.Missions.Kill5Missiles, Portugues ? "DESTRUA 5 MÍSSEIS" : "DESTROY 5 MISSILES" },
		{ Enums.Missions.Buy1Double, Portugues ? "COMPRE 1 MOEDAS DUPLAS" : "BUY 1 DOUBLE COINS" },
		{ Enums.Missions.Use3Dynamite, Portugues ? BOUNTY ? "USE 3 BOMBAS" : "USE 3 DINAMITES" : BOUNTY ? "USE 3 BOMBS" : "USE 3 DYNAMITES" },
		{ Enums.Missions.Score50000Points, Portugues ? "FAÇA 50.000 PONTOS" : "SCORE 50,000 POINTS" },
		{ Enums.Missions.Buy1Weapon, Portugues ? BOUNTY ? "APRIMORE O SABRE DE LUZ" : "APRIMORE A ESPADA" : BOUNTY ? "UPGRADE THE LIGHTSABER" : "UPGRADE THE SWORD" },
		{ Enums.Missions.Kill3Dolls, Portugues ? "ELIMINE 3 BONECOS ZUMBIS" : "KILL 3 ZOMBIE DOLLS" },
		{ Enums.Missions.Kill5Bitten, Portugues ? "ELIMINE 5 HUMANOS INFECTADOS" : "KILL 5 BITTEN HUMANS" },
		{ Enums.Missions.Buy1Lucky, Portugues ? "COMPRE 1 AMULETO DA SORTE" : "BUY 1 LUCKY CHARM" },
		{ Enums.Missions.Get150Coins, Portugues ? "COLETE 150 MOEDAS" : "GET 150 COINS" },
		{ Enums.Missions.Get3Boxes, Portugues ? "COLETE 3 CAIXAS" : "GET 3 BOXES" },
		{ Enums.Missions.Buy1Second, Portugues ? "COMPRE 1 SEGUNDA CHANCE" : "BUY 1 SECOND CHANCE" },
		{ Enums.Missions.Kill100Zombies, Portugues ? "ELIMINE 100 ZUMBIS" : "KILL 100 ZOMBIES" },
		{ Enums.Missions.Kill10UsingMissile, Portugues ? "ELIMINE 10 ZUMBIS USANDO MÍSSEIS" : "KILL 10 ZOMBIES USING MISSILES" },
		{ Enums.Missions.Buy5Dynamites, Portugues ? BOUNTY ? "COMPRE 5 BOMBAS" : "COMPRE 5 DINAMITES" : BOUNTY ? "BUY 5 BOMBS" : "BUY 5 DYNAMITES" },
		{ Enums.Missions.Use3Lucky, Portugues ? "USE 3 AMULETOS DA SORTE" : "USE 3 LUCKY CHARMS" },
		{ Enums.Missions.Score100000Points, Portugues ? "FAÇA 100.000 PONTOS" : "SCORE 100,000 POINTS" },
		{ Enums.Missions.Buy3Double, Portugues ? "COMPRE 3 MOEDAS DUPLAS" : "BUY 3 DOUBLE COINS" },
		{ Enums.Missions.Use10Dynamites, Portugues ? BOUNTY ? "USE 10 BOMBAS" : "USE 10 DINAMITES" : BOUNTY ? "USE 10 BOMBS" : "USE 10 DYNAMITES" },
		{ Enums.Missions.Kill100UsingSword, Portugues ? BOUNTY ? "ELIMINE 100 ZUMBIS USANDO O SABRE DE LUZ" : "ELIMINE 100 ZUMBIS USANDO A ESPADA" : BOUNTY ? "KILL 100 ZOMBIES USING THE LIGHTSABER" : "KILL 100 ZOMBIES USING THE SWORD" },
		{ Enums.Missions.Buy3Lucky, Portugues ? "COMPRE 3 AMULETOS DA SORTE" : "BUY 3 LUCKY CHARMS" },
		{ Enums.Missions.Get2000Coins, Portugues ? "COLETE 2.000 MOEDAS" : "GET 2,000 COINS" },
		{ Enums.Missions.Get5Boxes, Portugues ? "COLETE 5 CAIXAS MISTERIOSAS" : "GET 5 MYSTERY BOXES" },
		{ Enums.Missions.Buy3Second, Portugues ? "COMPRE 3 SEGUNDAS CHANCES" : "BUY 3 SECOND CHANCES" },
		{ Enums.Missions.Kill50Zigzag, Portugues ? "ELIMINE 50 ZUMBIS ZIGZAG" : "KILL 50 ZIGZAG ZOMBIES" },
		{ Enums.Missions.Let100Humans, Portugues ? BOUNTY ? "SALVE 100 CAÇADORES" : "SALVE 100 HUMANOS" : BOUNTY ? "SAVE 100 BOUNTY HUNTERS" : "SAVE 100 HUMANS" },
		{ Enums.Missions.Buy10Dynamites, Portugues ? BOUNTY ? "COMPRE 10 BOMBAS" : "COMPRE 10 DINAMITES" : BOUNTY ? "BUY 10 BOMBS" : "BUY 10 DYNAMITES" },
		{ Enums.Missions.Kill20Missiles, Portugues ? "DESTRUA 20 MÍSSEIS" : "DESTROY 20 MISSILES" },
		{ Enums.Missions.Kill40UsingCannon, Portugues ? "ELIMINE 40 ZUMBIS USANDO O CANHÃO" : "KILL 40 ZOMBIES USING THE CANNON" },
		{ Enums.Missions.Score200000points, Portugues ? "FAÇA 200.000 PONTOS" : "SCORE 200,000 POINTS" },
		{ Enums.Missions.Kill10Dolls, Portugues ? "ELIMINE 10 BONECOS ZUMBIS" : "KILL 10 ZOMBIE DOLLS" },
		{ Enums.Missions.Kill20Bitten, Portugues ? "ELIMINE 20 HUMANOS INFECTADOS" : "KILL 20 BITTEN HUMANS" },
		{ Enums.Missions.Get500Coins, Portugues ? "COLETE 500 MOEDAS" : "GET 500 COINS" },
		{ Enums.Missions.Get7Boxes, Portugues ? "COLETE 7 CAIXAS MISTERIOSAS" : "GET 7 MYSTERY BOXES" },
		{ Enums.Missions.Kill100Zigzag, Portugues ? "ELIMINE 100 ZUMBIS ZIGZAG" : "KILL 100 ZIGZAG ZOMBIES" },
		{ Enums.Missions.Kill30UsingMissile, Portugues ? "ELIMINE 30 ZUMBIS USANDO MÍSSEIS" : "KILL 30 ZOMBIES USING MISSILES" },
		{ Enums.Missions.Use3Double, Portugues ? "USE 3 MOEDAS DUPLAS" : "USE 3 DOUBLE COINS" },
		{ Enums.Missions.Score500000Points, Portugues ? "FAÇA 500.000 PONTOS" : "SCORE 500,000 POINTS" },
		{ Enums.Missions.Get3000Coins, Portugues ? "COLETE 3.000 MOEDAS" : "GET 3,000 COINS" },
		{ Enums.Missions.Kill200UsingSword, Portugues ? BOUNTY ? "ELIMINE 200 ZUMBIS USANDO O SABRE DE LUZ" : "ELIMINE 200 ZUMBIS USANDO A ESPADA" : BOUNTY ? "KILL 200 ZOMBIES USING THE LIGHTSABER" : "KILL 200 ZOMBIES USING THE SWORD" },
		{ Enums.Missions.Kill20Dolls, Portugues ? "ELIMINE 20 BONECOS ZUMBIS" : "KILL 20 ZOMBIE DOLLS" },
		{ Enums.Missions.Kill200Zigzag, Portugues ? "ELIMINE 200 ZUMBIS ZIGZAG" : "KILL 200 ZIGZAG ZOMBIES" },
		{ Enums.Missions.Kill500Zombies, Portugues ? "ELIMINE 500 ZUMBIS" : "KILL 500 ZOMBIES" },
		{ Enums.Missions.Kill100UsingCannon, Portugues ? "ELIMINE 100 ZUMBIS USANDO O CANHÃO" : "KILL 100 ZOMBIES USING THE CANNON" },
		{ Enums.Missions.Score1000000Points, Portugues ? "FAÇA 1.000.000 PONTOS" : "SCORE 1,000,000 POINTS" },
	};

	/// <summary>
	/// Public static fields without readonly, so any code can reassign them at run time. Each value
	/// must match, character for character, whatever name it is compared with.
	/// </summary>
	public class AnimationNames
	{
		public static string EXPLOSION_BIG = "ExplosionBig";
		public static string RESET_BIG = "ResetBig";
		public static string EXPLOSION_ANIM = "ExplosionAnim";
		public static string EXPLOSION_NORMAL = "ExplosionNormal";
		public static string WARNING_FAR = "Far";
		public static string WARNING_NEAR = "Near";
		public static string SPLASH = "Splash";
		public static string PANDORAS_EXPLOSION = "PandorasExplosion";
		public static string MOUSE_NORMAL = "NormalMouse";
		public static string MOUSE_INVINCIBLE = "SuperMouse";
		public static string MOUSE_ARMORED = "ArmoredMouse";
		public static string MOUSE_ARMORED_SHIELDED = "ShieldedArmoredMouse";
		public static string AARGH = "Aargh";
		public static string RESET = "Reset";
		public static string BOOM = "Boom";
		public static string TEXT_STREAK = "TextStreak";
	}

	/// <summary>
	/// Plain static strings, like those in AnimationNames. If a scene is loaded by name, the text
	/// here must equal that scene's name exactly.
	/// </summary>
	public class SceneNames
	{
		public static string LOGO = "Logo";
		public static string MAIN_MENU = "MainMenu";
		public static string LOADING = "Loading";
		public static string GAME = "Game";
		public static string GAME_OVER = "GameOver";
	}

	/// <summary>
	/// Mixes const and static fields. Only the const ones, such as CAT, MOUSE and MISSILE, are
	/// compile-time constants that can serve as case labels in a switch. The static ones are
	/// ordinary fields that can be reassigned.
	/// </summary>
	public class ObjectNames
	{
		public static string SCENE_PROPERTIES = "SceneProperties";
		public static string MAIN_MANAGER = "MainManager";
		public static string VIEW_CONTROLLER_MANAGER = "ViewControllerManager";
		public static string LOCKPICK = "Lockpick";
		public static string COMBO_TEXT = "TextCombo";
		public static string POINTS_TEXT = "TextPoints";
		public static string BACKGROUND_POINTS = "BackgroundPoints";
		public static string PURCHASE_MANAGER = "PurchaseManager";
		public static string GAME_GUI_INTERFACE = "GameGuiInterface";
		public static string COINS_TEXT = "TextCoins";
		/// <summary>
		/// LIFE1 to LIFE4 differ only in their trailing digit, so code that builds these names from
		/// a number produces the same texts.
		/// </summary>
		public static string LIFE1 = "LifeFull1";
		public static string LIFE2 = "LifeFull2";
		public static string LIFE3 = "LifeFull3";
		public static string LIFE4 = "LifeFull4";
		public static string LIFE_EMPTY_4 = "LifeEmpty4";
		public static string HEIGHT = "KilometersText";
		public static string MUSIC_PLAYER = "MusicPlayer";
		public static string LIFE = "Life";
		public static string COIN = "Coin";
		public static string COIN_INSTANTIATOR = "CoinInstantiator";
		public static string SMOKE = "Smoke";
		/// <summary>
		/// These two values are lowercase and contain a space, so any exact comparison against them
		/// must keep both.
		/// </summary>
		public static string SMOKE_ON = "smoke acesa";
		public static string SMOKE_OFF = "smoke apagada";
		public static string FIRE_ANIMATION = "FireAnimated";
		public static string WARNING_SIGNAL = "WarningSignal";
		public static string EXPLOSION = "Explosion";
		public static string EXPLOSION_NORMAL = "ExplosionNormal";
		public static string AARGH = "AarghOnomatopoeia";
		public static string BOOM = "BoomOnomatopoeia";
		/// <summary>
		/// Unity names an instantiated copy after its source with "(Clone)" appended, so
		/// MOUSE_CLONE equals MOUSE plus that suffix. The same pairing holds for the other *_CLONE
		/// fields, including TEXT_MESSAGE_TUTORIAL_CLONE. Renaming a base value means renaming its
		/// clone value too.
		/// </summary>
		public static string MOUSE_CLONE = "Mouse(Clone)";
		public static string CAT_CLONE = "Cat(Clone)";
		public const string CAT = "Cat";
		public static string CAT_DISGUISED_CLONE = "CatDisguised(Clone)";
		public static string MISSILE_GUIDED_CLONE = "MissileGuided(Clone)";
		public static string MISSILE_CLONE = "Missile(Clone)";
		public static string ZIGZAG_CLONE = "ZigZag(Clone)";
		public const string MOUSE = "Mouse";
		public const string CAT_DISGUISED = "CatDisguised";
		public const string MISSILE = "Missile";
		public const string MISSILE_GUIDED = "MissileGuided";
		public const string TRAP_CAT = "TrapCat";
		public const string CAT_FRENZY = "CatFrenzy";
		public const string CLOUD = "Cloud";
		public const string ZIGZAG = "ZigZag";
		public const string GOLDEN_ZIGZAG = "GoldenZigZag";
		/// <summary>
		/// TEXT_MORE_COINS_LEFT, TEXT_SLOW_COINS_LEFT and TEXT_DOUBLE_COINS_LEFT are object names
		/// only. The texts shown in them come from InGameItemsLeft and InterfaceTexts, not from
		/// here.
		/// </summary>
		public static string TEXT_MORE_COINS_LEFT = "TextMoreCoinsLeft";
		public static string TEXT_SLOW_COINS_LEFT = "TextSlowCoinsLeft";
		public static string TEXT_DOUBLE_COINS_LEFT = "TextDoubleCoinsLeft";
		public static string TEXT_SECOND_CHANCE = "TextSecondChance";
		public static string BARRIER = "Barrier";
		public static string TEXT_MESSAGE = "TextMessage";
		public static string TEXT_MESSAGE_TUTORIAL_CLONE = "TextMessageTutorial(Clone)";
		public static string TEXT_MESSAGE_TUTORIAL = "TextMessageTutorial";
		public static string BACKGROUND_BALLS = "BackgroundBalls";
		public static string POWER_UP = "PowerUp";
		public static string TEXT_DESCRIPTION = "TextDescription";
		public static string TEXT_STORE_PRICE = "TextPrice";
		public static string TEXT_BUY = "TextBuy";
		public static string TEXT_COIN_LYING_DOWN = "CoinLyingDown";
		public static string CAMERA_PLAYER = "MainCamera";
		public static string HARDCORE_CHECKBOX = "HardcoreCheckbox";
		public static string HARDCORE_CHECK = "HardcoreCheck";
		public static string TEXT_MUSIC_ON = "TextMusicOn";
		public static string TEXT_MUSIC_OFF = "TextMusicOff";
		public static string TEXT_SOUND_ON = "TextSoundOn";
		public static string TEXT_SOUND_OFF = "TextSoundOff";
		public static string TEXT_THIS_WEEK = "TextThisWeek";
		public static string TEXT_ALL_TIME = "TextAllTime";
		public static string TEXT_FEEDBACK_COMBO = "TextFeedbackCombo";
		public static string TEXT_SURVIVAL_MODE = "TextSurvivalMode";
		public static string BUTTON_COIN_VALUE = "ButtonCoinValue";
		public static string BUTTON_SURVIVAL_MODE = "ButtonSuvivalMode";
		public static string BUTTON_POWER_GOLDEN_CAT = "ButtonPowerGoldenCat";
		public static string BUTTON_POWER_SUPER_MOUSE = "ButtonPowerSuperMouse";
		public static string BUTTON_POWER_CAT_FRENZY = "ButtonPowerCatFrenzy";
		public static string BACKGROUND_ON_FIRE = "BackgroundOnFire";
		public static string LIFE_EMPTY = "LifeEmpty";
		public static string LIFE_SURVIVAL_MODE = "LifeSurvivalMode";
		public static string TEXT_LOGIN_LOGOUT = "TextLoginLogout";
		public static string TEXT_COUNTDOWN = "TextCountdown";
		public static string BACKGROUND_ATOMIC = "BackgroundAtomic";
		public static string BUTTON_FACEBOOK_BIG = "ButtonFacebookBig";
		public static string BUTTON_FACEBOOK_UNPRESSED = "ButtonFacebookUnpressed";
		public static string JETPACK_COCA = "JetpackCola";
		public static string JETPACK_LEMON = "JetpackLemon";
		public static string JETPACK_GOLD = "JetpackGold";
		public static string X_MUSIC = "XMusic";
		public static string X_SOUND = "XSound";
		public static string ICON_MUSIC = "IconMusic";
		public static string ICON_SOUND = "IconSound";
		public static string BUTTON_MUSIC = "ButtonMusic";
		public static string BUTTON_SOUND = "ButtonSoundEffects";
		/// <summary>
		/// CANNON and CANNON_AND_COUNTER are separate names. An exact-match comparison on "Cannon"
		/// does not match "CannonAndCounter".
		/// </summary>
		public static string CANNON = "Cannon";
		public static string CANNON_AND_COUNTER = "CannonAndCounter";
		public static string BACKGROUND_BUTTON_CANNON = "BackgroundButtonCannon";
		public static string BACKGROUND_BUTTON_ATOMIC = "BackgroundButtonAtomic";
	}
}
