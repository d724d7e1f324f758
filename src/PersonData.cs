/// <summary>
/// PlayerPrefs key names kept as constants so every reader and writer of saved progress, purchase
/// and review state uses the same string; changing a value leaves data saved under the old key
/// unread. IAPManager writes the isBuy key as a literal, so both must change together.
/// </summary>
public  class PersonData  
{
    //存储当前游戏中的最大关卡
    public const string maxJsonId = "ZTSSXS10maxJsonId";

    //存储最大关卡数
    public const string maxStageId = "ZTSSXS10maxStageId";

    //存储最大节数
    public const string maxSectionId = "ZTSSXS10maxSectionId";

    //存储当前关卡
    public const string CurrentJsonId = "ZTSSXS10JsonId";

    //存储当前永久章节
    public const string CurrentStageId = "ZTSSXS10StageId";

    //存储当前节
    public const string CurrentSectionId = "ZTSSXS10SectionId";
     
    //购买
    public const string isBuy = "ZTSSXS10isBuy";
    //展示
    public const string isShow = "ZTSSXS10isShow";
   //最近的保存关卡数
   public const string lastMaxStageId = "ZTSSXS10astMaxStageId";
    //最近的保存的节数
    public const string lastMaxSectionId = "ZTSSXS10lastMaxSectionId";
    //判断完结状态
    public const string Over = "Over";
    ////判断是否第一次登录游戏
    public const string First = "First";
}
