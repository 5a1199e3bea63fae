/// <summary>
/// One entry of the mission table; Description is taken from Strings at build time.
/// </summary>
public struct Mission
{
    public Enums.Missions MissionID;           
    public int Reward;                  // Valor que a missao retorna quando completa
    public string Description;          // desricao da missao que aparece para o player
    public int Price;                    // preco usado para calcular zigzag e sword entre cada set de missoes
    public int Total;               // quantidade que precisa ser completada no total
    
    public Mission(Enums.Missions missionID, int reward, int price, int total)
    {
        this.MissionID = missionID;
        this.Reward = reward;
        // Throws if the ID has no description, which also breaks MISSIONS while it is being built.
        this.Description = Strings.MISSIONS_DESCRIPTIONS[this.MissionID];
        this.Price = price;
        this.Total = total;
    }
}
