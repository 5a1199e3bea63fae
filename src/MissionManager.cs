/*
 * Tracks mission progress as one counter per entry of MISSIONS, a fixed list read in consecutive
 * sets of three. On Start it stores an all-zero comma-separated state if none exists, then parses
 * the stored string into missionsStatus. From then on that array is the working copy, written back
 * in the same format on focus change, pause and quit. UpdateMission counts progress only for
 * missions in the current set, indices level*3 to level*3+2, with the level read from
 * StorageManager. When a counter reaches its Total it calls CompleteMission, which shows a popup
 * on the top layer and raises the stored level once all three missions of the set are full.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;


public class MissionManager : MonoBehaviour 
{
    // Status de cada missao no jogo
    public int[] missionsStatus;   
    
    // Prefab que deve ser usado quando completar uma missao
    public GameObject PrefabMissionPopup;
    
    // Prefab que deve ser usado quando completar todas as missoes de um set
    public GameObject PrefabMissionSetPopup;
    
    /// <summary>
    /// Order matters: index i belongs to set i / 3, so entries 0-2 form set 0, 3-5 form set 1, and
    /// so on. The 51 entries give 17 sets, levels 0 to 16. Price is the same within a set and rises
    /// by 20 from one set to the next. Total is the number of counted UpdateMission calls needed to
    /// finish a mission. Every score mission has Total 1, because CheckScore counts a qualifying
    /// score once.
    /// </summary>
    public static readonly List<Mission> MISSIONS = new List<Mission>()
    {
        new Mission(Enums.Missions.Score1000Points, 100, 100, 1),
        new Mission(Enums.Missions.Get20Coins, 100, 100, 20),
        new Mission(Enums.Missions.Get1Box, 100, 100, 1),
        new Mission(Enums.Missions.Kill50Zombies, 100, 120, 50),
        new Mission(Enums.Missions.EnteredHardcoreMode, 100, 120, 1),
        new Mission(Enums.Missions.Buy1Dynamite, 100, 120, 1),
        new Mission(Enums.Missions.Let50Humans, 100, 140, 50),
        new Mission(Enums.Missions.Kill5Missiles, 100, 140, 5),
        new Mission(Enums.Missions.Buy1Double, 100, 140, 1),
        new Mission(Enums.Missions.Use3Dynamite, 100, 160, 3),
        new Mission(Enums.Missions.Score50000Points, 100, 160, 1),
        new Mission(Enums.Missions.Buy1Weapon, 100, 160, 1),
        new Mission(Enums.Missions.Kill3Dolls, 100, 180, 3),
        new Mission(Enums.Missions.Kill5Bitten, 100, 180, 5),
        new Mission(Enums.Missions.Buy1Lucky, 100, 180, 1),
        new Mission(Enums.Missions.Get150Coins, 100, 200, 150),
        new Mission(Enums.Missions.Get3Boxes, 100, 200, 3),
        new Mission(Enums.Missions.Buy1Second, 100, 200, 1),
        new Mission(Enums.Missions.Kill100Zombies, 100, 220, 100),
        new Mission(Enums.Missions.Kill10UsingMissile, 100, 220, 10),
        new Mission(Enums.Missions.Buy5Dynamites, 100, 220, 5),
        new Mission(Enums.Missions.Use3Lucky, 100, 240, 3),
        new Mission(Enums.Missions.Score100000Points, 100, 240, 1),
        new Mission(Enums.Missions.Buy3Double, 100, 240, 3),
        new Mission(Enums.Missions.Use10Dynamites, 100, 260, 10),
        new Mission(Enums.Missions.Kill100UsingSword, 100, 260, 100),
        new Mission(Enums.Missions.Buy3Lucky, 100, 260, 3),
        new Mission(Enums.Missions.Get2000Coins, 100, 280, 2000),
        new Mission(Enums.Missions.Get5Boxes, 100, 280, 5),
        new Mission(Enums.Missions.Buy3Second, 100, 280, 3),
        new Mission(Enums.Missions.Kill50Zigzag, 100, 300, 50),
        new Mission(Enums.Missions.Let100Humans, 100, 300, 100),
        new Mission(Enums.Missions.Buy10Dynamites, 100, 300, 10),
        new Mission(Enums.Missions.Kill20Missiles, 100, 320, 20),
        new Mission(Enums.Missions.Kill40UsingCannon, 100, 320, 40),
        new Mission(Enums.Missions.Score200000points, 100, 320, 1),
        new Mission(Enums.Missions.Kill10Dolls, 100, 340, 10),
        new Mission(Enums.Missions.Kill20Bitten, 100, 340, 20),
        new Mission(Enums.Missions.Get500Coins, 100, 340, 500),
        new Mission(Enums.Missions.Get7Boxes, 100, 360, 7),
        new Mission(Enums.Missions.Kill100Zigzag, 100, 360, 100),
        new Mission(Enums.Missions.Kill30UsingMissile, 100, 360, 30),
        new Mission(Enums.Missions.Use3Double, 100, 380, 3),
        new Mission(Enums.Missions.Score500000Points, 100, 380, 1),
        new Mission(Enums.Missions.Get3000Coins, 100, 380, 3000),
        new Mission(Enums.Missions.Kill200UsingSword, 100, 400, 200),
        new Mission(Enums.Missions.Kill20Dolls, 100, 400, 20),
        new Mission(Enums.Missions.Kill200Zigzag, 100, 400, 200),
        new Mission(Enums.Missions.Kill500Zombies, 100, 420, 500),
        new Mission(Enums.Missions.Kill100UsingCannon, 100, 420, 100),
        new Mission(Enums.Missions.Score1000000Points, 100, 420, 1)
    };

	//-----------------------------------
	
	public static MissionManager Instance
	{
		get;
		private set;
	}
	
	//-----------------------------------
	
	void Awake()
	{
		Instance = this;
		// Persists across scene loads so that missionsStatus survives them.
		DontDestroyOnLoad(this);
        
        // Verifica se o número de missões é igual ao número de missões setadas...
        Util.AssertTrue(Enum.GetValues(typeof(Enums.Missions)).Length == MISSIONS.Count, "Missing a mission enum in the MISSIONS dictionary");
        // When these checks hold, every enum value has exactly one mission and one description.
        // FindIndex in UpdateMission then never returns -1 for a valid value.
        Util.AssertTrue(Enum.GetValues(typeof(Enums.Missions)).Length == Strings.MISSIONS_DESCRIPTIONS.Count, "Missing a mission enum in the MISSIONS_DESCRIPTIONS dictionary");

        foreach (Enums.Missions enumMission in Enum.GetValues(typeof(Enums.Missions)))
        {
            Util.AssertTrue(Strings.MISSIONS_DESCRIPTIONS.ContainsKey(enumMission), "Missing a mission enum in the MISSIONS_DESCRIPTIONS dictionary");
            // Checking each enum value, not only the list length, rules out a duplicate ID hiding
            // a missing one when the counts happen to match.
            Util.AssertTrue(MISSIONS.OneAndOnlyOne(mission => mission.MissionID == enumMission),
                            "Each must mission must have a unique EnumMissionID, and every enum must be used");
        }
	}
	
	// Use this for initialization
	void Start()
	{
        // CreateMissionsStatus must run first. On first launch the stored state is empty, and
        // "".Split(',') yields a single element, which would fail the length check in
        // SyncMissionsStatus.
        this.CreateMissionsStatus();
        this.SyncMissionsStatus();
	}

    /// <summary>
    /// Verifica se já existem dados das missões no plist da aplicação e caso contrário, inicializa status com vetor de 0
    /// </summary>
    private void CreateMissionsStatus()
    {        
        StorageManager SM = StorageManager.Instance;
        string[] status = new string[MISSIONS.Count];
        
        // The reset happens only when the getter returns an empty string. With 51 missions it
        // stores 51 zeros joined by 50 commas. A non-empty state of the wrong length is left alone
        // here and rejected by SyncMissionsStatus.
        if (SM.GetMissionsState() == string.Empty)
        {
            for (int i = 0; i < MISSIONS.Count; i++)
            {
                status[i] = "0";
            }
            SM.SetMissionsState(String.Join(",", status));
        }
    }

    /// <summary>
    /// Recupera dados das missões gravados no plist e salva na variavel missionsStatus
    /// </summary>
    private void SyncMissionsStatus()
    {
        StorageManager SM = StorageManager.Instance;
        // Entries map to counters in MISSIONS order: "3,20,0,..." gives missionsStatus[0] = 3 and
        // [1] = 20. The entry count must equal MISSIONS.Count exactly, so a state saved with a
        // different mission list throws below.
        string[] status = SM.GetMissionsState().Split(',');
        
        if (status.Length != MISSIONS.Count)
        {
            throw new Exception("!!! ERRO !!! Tamanho diferente de vetores!");
        }        
        
        this.missionsStatus = new int[MISSIONS.Count];
        for (int i = 0; i < MISSIONS.Count; i++)
        {
            // int.Parse throws FormatException on a non-numeric entry, such as the empty entry
            // between the commas in "1,,0".
            this.missionsStatus[i] = int.Parse(status[i]);
        }       
    }
    
    /// <summary>
    /// Atualiza o progresso da missão que for enviada como parametro
    /// </summary>
    /// <param name="missionID">missão a ter o progresso atualizado</param>
    public void UpdateMission(Enums.Missions missionID)
    {
        StorageManager SM = StorageManager.Instance;

        // For a non-negative level, a -1 from FindIndex can never fall inside the set range, so an
        // unknown ID changes nothing. Example: at level 2 only indices 6, 7 and 8 are counted.
        int index = MISSIONS.FindIndex(mission => mission.MissionID == missionID);
        
        // se missao faz parte do set atual
        if (index >= SM.GetMissionsLevel() * 3 && index <= (SM.GetMissionsLevel() * 3) + 2)
        {
            // Counters stop at Total. Once a mission is full, further calls change nothing, so
            // this path reaches CompleteMission only once per mission.
            if (this.missionsStatus[index] < MISSIONS[index].Total)
            {
                this.missionsStatus[index] += 1;
                if (this.missionsStatus[index] >= MISSIONS[index].Total)
                {
                    this.CompleteMission(index);
                }                
            }
        }
    }
    
    #region Complete Mission

    /// <summary>
    /// Chama um popup de uma missão ou de todas as missões, dependendo dos valores do parametro enviado
    /// </summary>
    public void CallPopupCompleteMission(bool isSetMission, string description = "")
    {
        // The popup is attached to the camera of whichever layer is on top at call time.
        // description is used only for the single-mission popup.
        PeldadorLayer peldadorLayer = LayerManager.GetLastLayer();
        
        if (!isSetMission)
        {            
            // Missão completada com sucesso
            GameObject popup = (GameObject)Instantiate(this.PrefabMissionPopup);
            // Setting parent keeps the world position, so localPosition and rotation are assigned
            // afterwards to place the popup relative to the camera.
            popup.transform.parent = peldadorLayer.Camera.transform;
            popup.transform.localPosition = new Vector3(-0.7563725f, 1.6f, 1f);
            popup.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            popup.layer = Constantes.LayerNumbers.GUI;
            
            // muda a layer de todos os subobjectos para GUI tb
            for (int i = 0; i < popup.transform.childCount; i++)
            {
                // Only direct children are moved to the GUI layer; deeper descendants keep the
                // layer set in the prefab.
                popup.transform.GetChild(i).gameObject.layer = Constantes.LayerNumbers.GUI;
            }
            
            // GetComponentInChildren also searches the popup root. The prefab must contain a
            // MissionsPopup, or the next call throws.
            MissionsPopup scriptMission = popup.GetComponentInChildren<MissionsPopup>();
            scriptMission.ChangeTextDescription(description);
        }
        else
        {
            // Todas as missões de um set foram completadas com sucesso
            GameObject popup = (GameObject)Instantiate(this.PrefabMissionSetPopup);
            popup.transform.parent = peldadorLayer.Camera.transform;
            popup.transform.localPosition = new Vector3(-0.7563725f, 1.95f, 1f);
            popup.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            popup.layer = Constantes.LayerNumbers.GUI;
            
            // muda a layer de todos os subobjectos para GUI tb
            for (int i = 0; i < popup.transform.childCount; i++)
            {
                popup.transform.GetChild(i).gameObject.layer = Constantes.LayerNumbers.GUI;
            }
        }
    }
    
    /// <summary>
    /// Chama a função de chamar o popup (CallPopupCompleteMission). Depois, verifica se é necessaria dar a recompensa da melhora de arma e movimentacao
    /// após completar todas as missões de um set
    /// </summary>
    public void CompleteMission(int index)
    {
        // Shows the single-mission popup first, then checks the three counters of the current set
        // against their Totals. Only when all three match does it show the set popup and raise the
        // level. Example: at level 1, completing index 4 while 3 and 5 are already full moves the
        // level to 2.
        StorageManager SM = StorageManager.Instance;

        CallPopupCompleteMission(false, MISSIONS[index].Description);

        // Verifica os status das missões do set atual se todos foram completados
        if (this.missionsStatus[(SM.GetMissionsLevel()*3)] == MISSIONS[(SM.GetMissionsLevel()*3)].Total)
        {
            if (this.missionsStatus[(SM.GetMissionsLevel()*3)+1] == MISSIONS[(SM.GetMissionsLevel()*3)+1].Total)
            {
                if (this.missionsStatus[(SM.GetMissionsLevel()*3)+2] == MISSIONS[(SM.GetMissionsLevel()*3)+2].Total)
                {
                    CallPopupCompleteMission(true, string.Empty);
                    // The cap is MISSIONS.Count / 3 - 1, which is 16 for 51 missions. At the last
                    // level the set popup still appears, but the level stays where it is.
                    if (SM.GetMissionsLevel() < (MISSIONS.Count / 3) - 1)
                    {
                        SM.SetMissionsLevel(SM.GetMissionsLevel()+1);
                    }
                }
            }
        }
    }
    #endregion

    public void OnApplicationFocus(bool focus)
    {
       // The three lifecycle handlers write missionsStatus back in the comma-separated format
       // SyncMissionsStatus parses. They save whether focus is gained or lost and whether a pause
       // starts or ends. An empty array is not saved.
       if (this.missionsStatus.Length > 0)
       {
            string[] status = new string[this.missionsStatus.Length];
            for (int i = 0; i < this.missionsStatus.Length; i++)
            {
                status[i] = this.missionsStatus[i].ToString();
            }
            StorageManager.Instance.SetMissionsState(String.Join(",", status));
        }    
	}

    public void OnApplicationPause(bool pause)
    {
        if (this.missionsStatus.Length > 0)
        {
            string[] status = new string[this.missionsStatus.Length];
            for (int i = 0; i < this.missionsStatus.Length; i++)
            {
                status[i] = this.missionsStatus[i].ToString();
            }
            StorageManager.Instance.SetMissionsState(String.Join(",", status));
        }
    }
    
    public void OnApplicationQuit()
    {
        if (this.missionsStatus.Length > 0)
        {
            string[] status = new string[this.missionsStatus.Length];
            for (int i = 0; i < this.missionsStatus.Length; i++)
            {
                status[i] = this.missionsStatus[i].ToString();
            }
            StorageManager.Instance.SetMissionsState(String.Join(",", status));
        }   
    }
    
    /// <summary>
    /// No set-range check is made here, unlike UpdateMission. When below its Total of 1, the
    /// counter is set straight to 1 and CompleteMission then checks whichever set is current.
    /// </summary>
    public void UpdateHardcoreModeMission()
    {
        int index = MISSIONS.FindIndex(mission => mission.MissionID == Enums.Missions.EnteredHardcoreMode);
        if (this.missionsStatus[index] < MISSIONS[index].Total)
        {
            this.missionsStatus[index] = 1;
            this.CompleteMission(index);
        }
    }
    
    /// <summary>
    /// Only the highest matching branch runs before returning, but each branch also updates every
    /// lower score mission. Example: 250000 takes the 200000 branch and updates the 200000, 100000,
    /// 50000 and 1000 missions. UpdateMission ignores any of them outside the current set, and a
    /// score below 1000 changes nothing.
    /// </summary>
    public void CheckScore(int score)
    {
        // se existem missoes para score 1 milhão, complete as missoes de score 500 mil, 200 mil, 100 mil, 50 mil e 1.000
        if (score >= 1000000)
        {
            this.UpdateMission(Enums.Missions.Score1000000Points);
            this.UpdateMission(Enums.Missions.Score500000Points);
            this.UpdateMission(Enums.Missions.Score200000points);
            this.UpdateMission(Enums.Missions.Score100000Points);
            this.UpdateMission(Enums.Missions.Score50000Points);
            this.UpdateMission(Enums.Missions.Score1000Points);

            return;
        }

        if (score >= 500000)
        {
            this.UpdateMission(Enums.Missions.Score500000Points);
            this.UpdateMission(Enums.Missions.Score200000points);
            this.UpdateMission(Enums.Missions.Score100000Points);
            this.UpdateMission(Enums.Missions.Score50000Points);
            this.UpdateMission(Enums.Missions.Score1000Points);

            return;
        }

        if (score >= 200000)
        {
            this.UpdateMission(Enums.Missions.Score200000points);
            this.UpdateMission(Enums.Missions.Score100000Points);
            this.UpdateMission(Enums.Missions.Score50000Points);
            this.UpdateMission(Enums.Missions.Score1000Points);

            return;
        }

        if (score >= 100000)
        {
            this.UpdateMission(Enums.Missions.Score100000Points);
            this.UpdateMission(Enums.Missions.Score50000Points);
            this.UpdateMission(Enums.Missions.Score1000Points);

            return;
        }

        if (score >= 50000)
        {
            this.UpdateMission(Enums.Missions.Score50000Points);
            this.UpdateMission(Enums.Missions.Score1000Points);

            return;
        }

        if (score >= 1000)
        {
            this.UpdateMission(Enums.Missions.Score1000Points);
            return;
        }
    }
}
