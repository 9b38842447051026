/// <summary>
/// Holds fixed Chinese mission text as static members, so any code can read it without creating an
/// instance. Four 17-entry arrays give each main and each branch mission a title and an opening
/// line. Four more 17-entry arrays give each of them two challenge lines, and in every group the
/// position matches the mission's title. The two lookup methods return one objective line for a
/// mission ID and a step index, and they fall back to an empty string when either value is not
/// matched. One lookup also writes a flag on another class, so fetching text can change game state.
/// </summary>
public class MissionString
{
    /// <summary>
    /// Titles of the main missions, 17 entries indexed from 0. The same index picks the mission's
    /// opening line in MissionMainDescribe, its two challenge lines in the SpecialMissionMain
    /// arrays and its steps in the matching case of GetLittleMissionMainDescribe. Example: index 3
    /// is the lost-horse mission, and case 3 of that method lists going to the prison, finding the
    /// horse and bringing it back.
    /// </summary>
    public static string[] MissionMainTitle = new string[]
    {
        "新手的好运",
        "射击明星",
        "赏金猎人",
        "丢失的马",
        "仅仅是威士忌",
        "沮丧的一天",
        "亲爱的鹿",
        "分离的牛仔",
        "宝箱猎人",
        "赏金猎人II",
        "好的，坏的，丑陋的",
        "这就是结局?",
        "混乱的复活",
        "丢失的牛仔",
        "昆廷的困境",
        "初学者重新开始",
        "野群"
    };

    /// <summary>
    /// Opening line for each main mission, in the same 17-entry order as MissionMainTitle. Each
    /// line starts with a speaker's name wrapped in a bracketed hex tag that [-] closes. When
    /// editing, keep every opening tag paired with its closing [-], because the text is stored
    /// exactly as it will be read out.
    /// </summary>
    public static string[] MissionMainDescribe = new string[]
    {
        "[36D80F]弗兰克[-]：嗯，你回来了！要消灭一些坏人，不是吗？",
        "[36D80F] 伊夫[-]：感到无聊？到达射击场并发射一些子弹！",
        "[36D80F] 布隆迪[-]：想要发一些财富吗？我只是有一份好工作！",
        "[36D80F] 罗斯[-]：我的一匹马在野外迷路了，你会找到他并带回给我吗？",
        "[36D80F] 史密斯[-]：这里有一些不起眼的收藏品，尝试抢一些，它会卖得好。",
        "[36D80F] 柏辽兹[-]：嘿，兄弟！我敢你去那里，可能发生一些奇怪的事情，嘿嘿......",
        "[36D80F] 昆汀[-]：如果你的口袋里有一些鹿皮，我很乐意为它们买一个好价钱。",
        "[36D80F] 查克[-]：我和我的兄弟被坏人分开了，你能找到他并把他带回去吗？",
        "[36D80F] 柏辽兹[-]：嘿，你再来一次！我听说矿井里有很多宝藏，你知道，嘿嘿......",
        "[36D80F] 布隆迪[-]：最后一次在森林里看到一个大恶棍，带他下去！",
        "[36D80F] 弗兰克[-]：讨厌这样说，但是，我们需要你消灭那个墓地里的任何人或任何东西！",
        "[36D80F] 伊夫[-]：我们都被困在这个西方世界，我们都一遍又一遍地重复同样的事情，请给我们出路！",
        "[36D80F] 伊夫[-]：不，你不应该回来，有些不对劲，这个世界是非常错误的！",
        "[36D80F] 史密斯[-]：嘿，你......新来的？奇怪的是，我认出你的脸，但我不认为我以前见过你。",
        "[36D80F] 昆汀[-]：我真的不记得我是怎么来到这里的，那些动物，他们，他们真的不应该在这里！",
        "[36D80F] 弗兰克[-]：嗯，你回来了！要取下一些坏人，不是吗？",
        "[36D80F] 威廉[-]：嗯，这个很容易，就是清缴任何人。"
    };

    /// <summary>
    /// Titles of the branch missions, 17 entries. This order is shared by MissionBranchDescribe,
    /// the SpecialMissionBranch arrays and the cases of GetLittleMissionBranchDescribe. Example:
    /// index 6 is the wolf hunt, and case 6 of that method asks for five wolf skins.
    /// </summary>
    public static string[] MissionBranchTitle = new string[]
    {
        "贪婪的赌徒",
        "飞镖",
        "高超骑士",
        "快或死",
        "森林里的死亡",
        "鬼魂在墓地里",
        "野狼",
        "裸熊",
        "被监禁的美洲虎",
        "分开的牛仔II",
        "赏金猎人III",
        "僵尸杀手",
        "怪物猎人",
        "杀人机器",
        "陌生人的任务",
        "昆汀的失落",
        "幽灵与荣耀"
    };

    /// <summary>
    /// Opening line for each branch mission, in MissionBranchTitle order, with the same name-tag
    /// markup as the main lines. Entries 11, 12 and 13 hold identical text even though their titles
    /// differ, so editing one of them leaves the other two unchanged.
    /// </summary>
    public static string[] MissionBranchDescribe = new string[]
    {
        "[36D80F]克里斯[-]: 那些家伙永远在那里玩牌,我要他们离开!",
        "[36D80F]克里斯[-]: 那飞镖不只是有装饰，去玩几只.",
        "[36D80F]罗斯[-]: 尝试挑战纪录，成为一名真正的高超骑手!",
        "[36D80F]伊芙[-]: 如果你不害怕死亡的话,决斗永远是这里最受欢迎的消遣.",
        "[36D80F]弗兰克[-]: 最近森林不太平静，如果你有时间去看看. ",
        "[36D80F]弗兰克[-]: 我知道我知道，这次是墓地.小心，不仅仅有人类.",
        "[36D80F]昆汀[-]: 嘿，是时候进行一些野外狩猎了，去狩猎一些野狼，把它们的皮拿来.",
        "[36D80F]昆汀[-]: 你在森林里见过熊吗?我听说熊皮的价格可以让你退休一段时间!",
        "[36D80F]昆汀[-]: 虽然你看起来训练有素，但这次要特别小心，即时是灵活和邪恶的，它也值得冒险.",
        "[36D80F]诺里斯[-]: 是我，诺里斯，谢谢你上次救了我的命，但我有段时间没见到我弟弟了，你能帮我找到他吗?",
        "[36D80F]布隆迪[-]: 还在徘徊吗?我听说YKW的头值很多钱，上次调查的时候，他躲在一个山洞里.",
        "[36D80F]威廉[-]: 在3分钟内，消灭所有僵尸.",
        "[36D80F]威廉[-]: 在3分钟内，消灭所有僵尸.",
        "[36D80F]威廉[-]: 在3分钟内，消灭所有僵尸.",
        "[36D80F]陌生人[-]: 你必须快点，他有危险，我们也是!",
        "[36D80F]昆汀[-]: 我想我在洞里丢了东西，你能帮忙吗?",
        "[36D80F]弗兰克[-]: 我告诉过你去公墓吗?该死，我太老了，不能再这样了!"
    };

    /// <summary>
    /// First of two challenge lines for each main mission, in MissionMainTitle order. The numbers
    /// in these texts, such as headshot counts, hit rates and seconds, are display text only, and
    /// nothing in this class checks them. Entry 11 is an empty string here and also in
    /// SpecialMissionMainDescibe2.
    /// </summary>
    public static string[] SpecialMissionMainDescibe1 = new string[]
    {
        "2个爆头",
        "得到一个10连击",
        "超过50%的命中率",
        "在150秒内结束",
        "在180秒内结束",
        "用刀消灭3个僵尸或者更多",
        "用一颗子弹消灭一头鹿",
        "3个爆头",
        "超过60%命中率",
        "消灭峡谷里的敌人或者马",
        "5个爆头",
        "",
        "超过70%命中率",
        "用刀消灭8个敌人或更多",
        "在200秒内结束",
        "15个爆头",
        "清缴所有在马上的敌人"
    };

    /// <summary>
    /// Second challenge line for each main mission, paired by index with
    /// SpecialMissionMainDescibe1. Example: index 4 pairs finishing within 180 seconds with using
    /// only the shotgun, and index 2 pairs a hit rate above 50% with using only the pistol.
    /// </summary>
    public static string[] SpecialMissionMainDescibe2 = new string[]
    {
        "超过50%命中率",
        "赢得1000个金币",
        "只用手枪",
        "在110秒内结束",
        "只用霰弹枪",
        "不使用血瓶",
        "超过70%命中率",
        "只用霰弹枪",
        "不使用血瓶",
        "只用手枪",
        "用刀消灭5个敌人或更多",
        "",
        "只用霰弹枪",
        "10个爆头",
        "不使用血瓶",
        "超过80%命中率",
        "只用手枪"
    };

    /// <summary>
    /// First challenge line for each branch mission, in MissionBranchTitle order. Entries 0 to 3
    /// count rounds, a medal or a single attempt rather than seconds or headshots. Those four
    /// branches are the ones whose steps in GetLittleMissionBranchDescribe begin by starting a
    /// mini-game.
    /// </summary>
    public static string[] SpecialMissionBranchDescibe1 = new string[]
    {
        "在5个回合内结束",
        "在2个回合内结束",
        "赢得金牌",
        "一次结束",
        "只用手枪",
        "4个爆头",
        "在120秒内结束",
        "在120秒内结束",
        "在120秒内结束",
        "超过70%命中率",
        "用刀消灭3个敌人或更多",
        "用刀消灭5个僵尸或更多",
        "用刀消灭5个怪物或更多",
        "用刀消灭5个敌人或更多",
        "在3分钟内结束",
        "只用霰弹枪",
        "不用血瓶"
    };

    /// <summary>
    /// Second challenge line for each branch mission, paired by index with
    /// SpecialMissionBranchDescibe1. The first four entries ask for a coin total: 1000 for entries
    /// 0 to 2 and 1500 for entry 3. Example: entry 6 pairs finishing within 120 seconds with taking
    /// no damage.
    /// </summary>
    public static string[] SpecialMissionBranchDescibe2 = new string[]
    {
        "赢得1000个金币",
        "赢得1000个金币",
        "赢得1000个金币",
        "赢得1500个金币",
        "超过60%命中率",
        "不用血瓶",
        "不受到伤害",
        "不受到伤害",
        "不受到伤害",
        "只用手枪",
        "10个爆头",
        "不用血瓶",
        "不用血瓶",
        "只用霰弹枪",
        "超过80%命中率",
        "15个爆头",
        "只用手枪"
    };

    /// <summary>
    /// Thirty tips that give gameplay hints or describe the town and its people. Unlike the arrays
    /// above, they are not indexed by mission, so any index from 0 to 29 is valid, and a caller
    /// picking one must stay within Length. The initializer ends with a trailing comma, which C#
    /// accepts without adding an extra entry.
    /// </summary>
    public static string[] LoadingTips = new string[]
    {
        "打败敌人有问题? 升级你的武器来提高你的攻击力!",
        "箱子和敌人都会掉落材料, 用这些材料来升级你的枪械.",
        "你可以在商店出售箱子里找到的珍宝和资源.",
        "一些动物只在一天的特定时候出来，确保你不会错过它们.",
        "不要离你的敌人太远，如果你在很远的地方射击，你的伤害会减少.",
        "这个镇有名字了吗？好的，它就是一个镇，这下你高兴了吗？",
        "如果你被带到这个世界上的任何地方，你都可以从酒吧里找回来，那里永远是安全而健康的.",
        "小镇旁边的峡谷很宽，可以通向很多方向，就像你在地图上看到的那样.",
        "废弃的监狱，曾经是那些令人发指的不法之徒的藏身之地。现在?为什么不自己去看看呢?",
        "如果你想呼吸点新鲜空气，那就去森林里走走吧.",
        "墓地里似乎从来没有阳光，有些人说，因为那里有阴郁的生物.",
        "小心神秘洞穴里的怪物，一定要使用高伤害武器!",
        "穿一套衣服可以给你一些特殊的能量.",
        "威士忌酒瓶，你知道的，藏在这个世界的每一个角落，价值很高，我是说，很多!",
        "弗兰克：镇长，你不能和镇长乱来.",
        "克里斯是酒吧老板，不是酒保，他讨厌别人那样叫他.",
        "夏娃，多么美丽的名字啊，你一定想知道她为什么会来到这里.",
        "罗斯，一个简单的新郎，不特别，不英勇，甚至不知道他为什么在这里.",
        "老好人史密斯，镇上最早来的人之一，你可不想在他工作的时候打扰他.",
        "金发女郎总是在酒吧里，看起来从不清醒，如果你知道她经历了什么，你会很惊讶的.",
        "赫克托耳是你一生中必须遇到的人，令人毛骨悚然，邪恶奸诈.",
        "昆汀……等等，这是谁命名的?你真的没名字了?!顺便说一下，他是个商人.",
        "恰克是新来的牛仔，和他哥哥在一起，我想他是在寻找宝藏.",
        "你几乎不能把诺里斯叫做牛仔，也许是牛仔吧!",
        "如果你在这里待的时间够长，你就会遇到威廉，一个你在别处一定很熟悉的人.",
        "狐狸很容易在城外找到，它的皮肤可以用来扩大你的血液容量.",
        "在森林里很容易找到鹿，它的皮肤可以用来扩大你的大血量.",
        "狼，通常呆在墓地，你可以用它们的皮肤来扩大你的手枪弹药容量.",
        "熊，体型庞大，脾气暴躁，有时可以在森林里找到，它们的皮肤很好，足以扩大你的猎枪弹药容量.",
        "美洲虎是一种罕见的动物，有时会在监狱里被发现，你可以用它的皮肤来扩大你的步枪弹药容量.",
    };
    /// <summary>
    /// The short prompts from here down are single strings rather than per-mission arrays, so every
    /// reader gets the same text whichever mission is active. This prompt and the next two differ
    /// only in their target: a destination, a target scene, or a destination where the mission is
    /// accepted.
    /// </summary>
    public static string MissionArrivePos = "跟着小地图到达目的地!";

    public static string MissionArriveScene = "跟着小地图到达目标场景!";

    public static string MissionAcceptPos = "跟随小地图，到达目的地并接受任务!";

    public static string MissionKillEnemy = "小心,敌人来了!";

    public static string MissionSmallGame ="赢得小游戏!";

    /// <summary>
    /// MissionFindHorse and MissionFindHorseCanNotRide hold the same text, so their values cannot
    /// tell them apart, and changing one leaves the other as it was.
    /// </summary>
    public static string MissionFindHorse ="去场景里找到马!";

    public static string CanNotRideHorse = "你不能在这里骑马!";

    public static string MissionFindHorseCanNotRide = "去场景里找到马!";

    public static string MissionFindHorseMustRide = "你必须把马匹带回去才能完成任务!";

    /// <summary>
    /// Returns the objective line for step index of main mission ID, where ID follows
    /// MissionMainTitle order and index counts steps from 0. Each case tests index with its own
    /// chain of ifs and breaks after its last step. As a result, an ID above 16, any negative
    /// value, or an index past that case's last step all reach the empty-string return. Step counts
    /// vary from two in cases 0 and 1 to eleven in case 13. Example: (3, 1) returns the
    /// find-the-horse step, while (3, 3) hits the break and returns string.Empty.
    /// </summary>
    public static string GetLittleMissionMainDescribe(int ID, int index)
    {
        switch (ID)
        {
            // Case 0 has two steps. Case 15 opens with the same check-the-broken-house text at its
            // index 0, but the two cases differ from there on.
            case 0:
                if (index == 0)
                    return "去检查[17B5FF]破损的房子[-]";
                if (index == 1)
                    return "清缴所有[E71E1D]敌人[-]";
                break;
            case 1:
                if (index == 0)
                    return "得到[36D80F]射击玩法了[-]";
                if (index == 1)
                    return "通过至少[E71E1D]2回合[-]在射击模式中";
                break;
            case 2:
                if (index == 0)
                    return "走向[17B5FF]峡谷[-]";
                if (index == 1)
                    return "清缴所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "到达[17B5FF]峡谷的另外一侧[-]";
                if (index == 3)
                    return "清缴所有[E71E1D]敌人[-]";
                break;
            case 3:
                if (index == 0)
                    return "转到[17B5FF]监狱[-]";
                if (index == 1)
                    return "找到[36D80F]马[-]";
                if (index == 2)
                    return "把马带回给[36D80F]罗斯[-]";
                break;
            case 4:
                if (index == 0)
                    return "在[17B5FF]沙漠[-]中找到并且射击[36D80F]威士忌[-]";
                if (index == 1)
                    return "在[17B5FF]森林[-]中找到并且射击[36D80F]威士忌[-]";
                if (index == 2)
                    return "在[17B5FF]墓地[-]中找到并且射击[36D80F]威士忌[-]";
                break;
            // Case 5 returns the same kill-all-zombies text at indexes 2, 3 and 4, so the text
            // alone does not show which step a caller is on.
            case 5:
                if (index == 0)
                    return "进入[17B5FF]墓地[-]";
                if (index == 1)
                    return "检查[17B5FF]马匹[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]僵尸[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]僵尸[-]";
                if (index == 4)
                    return "消灭所有[E71E1D]僵尸[-]";
                break;
            case 6:
                if (index == 0)
                    return "走向[17B5FF]森林[-]";
                if (index == 1)
                    return "收集3个[36D80F]鹿皮[-]";
                if (index == 2)
                    return "返回[36D80F]昆廷[-]身边";
                break;
            case 7:
                if (index == 0)
                    return "走向[17B5FF]监狱[-]";
                if (index == 1)
                    return "清楚掉所有[E71E1D]敌人[-]，找到[36D80F]诺里斯[-]";
                if (index == 2)
                    return "摆脱[E71E1D]敌人[-]，返回[36D80F]恰克[-]身边";
                break;
            case 8:
                if (index == 0)
                    return "检查[17B5FF]洞穴[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]怪物[-]";
                if (index == 2)
                    return "去[17B5FF]洞穴[-]更深处";
                if (index == 3)
                    return "消灭所有[E71E1D]怪物[-]";
                if (index == 4)
                    return "检查[17B5FF]出口区域[-]";
                if (index == 5)
                    return "消灭[E71E1D]怪物王[-]";
                break;
            case 9:
                if (index == 0)
                    return "走向[17B5FF]森林[-]";
                if (index == 1)
                    return "摆脱[E71E1D]敌人[-]";
                if (index == 2)
                    return "走向[17B5FF]森林[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 4)
                    return "消灭所有[E71E1D]敌人[-]";
                break;
            case 10:
                if (index == 0)
                    return "走向[17B5FF]墓地[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "进入[17B5FF]墓地[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                if (index == 4)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                if (index == 5)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                break;
            // Case 11 has three steps, and only index 1 does more than return text.
            case 11:
                if (index == 0)
                    return "离开酒吧";
                if (index == 1)
                {
                    // Fetching the text for step 1 of mission 11 sets
                    // HarmoniousController.IsHarmonious to false before the string is returned.
                    // The flag is therefore cleared whenever this step's text is requested, even
                    // when it is only being shown again. Nothing in this class sets it back to
                    // true, and steps 0 and 2 of case 11 leave it alone.
                    HarmoniousController.IsHarmonious = false;
                    return "消灭镇上的所有[E71E1D]人[-]";
                }
                if (index == 2)
                    return "离开镇";
                break;
            case 12:
                if (index == 0)
                    return "看看酒吧里出了什么问题";
                if (index == 1)
                    return "消灭出现的[E71E1D]邪恶的动物[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人[-]";
                break;
            // Case 13 has the most steps, eleven in all. After an intro step and a canyon fight
            // come three trios, one each for the graveyard, the prison and the forest. Each trio
            // runs check the place, clear it and talk, then bring the missing cowboy back.
            case 13:
                if (index == 0)
                    return "找到在别处[36D80F]失踪的3个牛仔[-]";
                if (index == 1)
                    return "消灭峡谷的[E71E1D]敌人[-]";
                // This string nests one tag inside another, so it ends with two closing [-] tags.
                // Both are needed to keep the tags paired.
                if (index == 2)
                    return "检查[17B5FF]墓地并且找到[36D80F]失踪的牛仔[-][-]";
                if (index == 3)
                    return "清楚掉[E71E1D]敌人[-]并且和[36D80F]失踪的牛仔[-]交谈";
                if (index == 4)
                    return "把[36D80F]失踪的牛仔[-]带回来";
                if (index == 5)
                    return "检查[17B5FF]监狱[-]找到另一个[36D80F]失踪的牛仔[-]";
                if (index == 6)
                    return "清楚掉[E71E1D]敌人[-]并且和[36D80F]失踪的牛仔[-]交谈";
                if (index == 7)
                    return "把[36D80F]失踪的牛仔[-]带回来";
                if (index == 8)
                    return "检查[17B5FF]森林[-]找打最后的[36D80F]失落的牛仔[-]";
                if (index == 9)
                    return "清楚掉[E71E1D]敌人[-]并且和[36D80F]失踪的牛仔[-]交谈";
                if (index == 10)
                    return "把[36D80F]失踪的牛仔[-]带回来";
                break;
            case 14:
                if (index == 0)
                    return "消灭所有的[E71E1D]动物[-]并且收集它们的[36D80F]皮毛[-]";
                if (index == 1)
                    return "消灭所有的[E71E1D]动物[-]并且收集它们的[36D80F]皮毛[-]";
                if (index == 2)
                    return "消灭所有的[E71E1D]动物[-]并且收集它们的[36D80F]皮毛[-]";
                if (index == 3)
                    return "消灭所有的[E71E1D]动物[-]并且收集它们的[36D80F]皮毛[-]";
                break;
            // Case 15 runs to seven steps. Index 3 sends the player back to the mission giver, and
            // the fight text then repeats for indexes 4 to 6.
            case 15:
                if (index == 0)
                    return "去检查[17B5FF]破损的房子[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 3)
                    return "某种似曾相识的感觉? 返回[36D80F]弗兰克[-]";
                if (index == 4)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 5)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 6)
                    return "消灭所有[E71E1D]敌人[-]";
                break;
            // Case 16 returns the same kill-all-enemies text for all five of its steps.
            case 16:
                if (index == 0)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 4)
                    return "消灭所有[E71E1D]敌人[-]";
                break;
        }
        // Reached after every break and for any ID without a case, so callers get an empty string
        // rather than null or an exception.
        return string.Empty;

    }
    /// <summary>
    /// Same lookup for branch missions, with ID in MissionBranchTitle order and the same fallback
    /// to string.Empty. Step counts vary from two in cases 0 to 3 to ten in case 16. Example: (6,
    /// 3) returns the return-to-the-trader step, while (6, 4) falls through and returns
    /// string.Empty.
    /// </summary>
    public static string GetLittleMissionBranchDescribe(int ID, int index)
    {
        switch (ID)
        {
            // Cases 0 to 3 each have two steps: index 0 starts a mini-game, and index 1 states the
            // result needed in it.
            case 0:
                if (index == 0)
                    return "开始[36D80F]扑克[-]";

                if (index == 1)
                    return "玩[36D80F]扑克[-]并且赢[E71E1D]2个回合[-]";

                break;
            case 1:
                if (index == 0)
                    return "得到[36D80F]飞镖[-]模式";

                if (index == 1)
                    return "在[E71E1D]4回合内[-]结束飞镖模式";

                break;
            case 2:
                if (index == 0)
                    return "得到[36D80F]高超骑士[-]游戏";

                if (index == 1)
                    return "在比赛中至少赢得[E71E1D]银奖[-]";

                break;
            case 3:
                if (index == 0)
                    return "得到[36D80F]快速射击[-]游戏";

                if (index == 1)
                    return "通过[E71E1D]5回合[-]的快速射击";

                break;
            case 4:
                if (index == 0)
                    return "走向[17B5FF]森林[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人[-]";
                break;
            case 5:
                if (index == 0)
                    return "走向[17B5FF]墓地[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                break;
            case 6:
                if (index == 0)
                    return "进入[17B5FF]墓地[-]";
                if (index == 1)
                    return "收集5张[36D80F]狼的皮肤[-]";
                // Case 6 returns the same collect-five-wolf-skins text at index 1 and index 2, so
                // two steps share one objective line.
                if (index == 2)
                    return "收集5张[36D80F]狼的皮肤[-]";
                if (index == 3)
                    return "返回[36D80F]昆廷身边[-]";
                break;
            case 7:
                if (index == 0)
                    return "走向[17B5FF]森林[-]";
                if (index == 1)
                    return "收集1张[36D80F]熊的皮肤[-]";
                if (index == 2)
                    return "返回[36D80F]昆廷身边[-]";
                break;
            case 8:
                if (index == 0)
                    return "走向[17B5FF]监狱[-]";
                if (index == 1)
                    return "收集1张[36D80F]美洲虎的皮肤[-]";
                if (index == 2)
                    return "返回[36D80F]昆廷身边[-]";
                break;
            // Case 9 has eight steps across two scenes: the graveyard at indexes 0 to 3 and the
            // cave from index 3 to index 7. Index 3 reports that the one being sought is not in
            // the graveyard and sends the player on to the cave.
            case 9:
                if (index == 0)
                    return "走向[17B5FF]墓地[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]僵尸[-]";
                if (index == 2)
                    return "找到[36D80F]卡盘[-]";
                if (index == 3)
                    return "卡盘不在这里，去[17B5FF]洞穴[-]里";
                if (index == 4)
                    return "消灭所有[E71E1D]怪物[-]";
                if (index == 5)
                    return "找到[36D80F]卡盘[-]";
                if (index == 6)
                    return "清除所有[E71E1D]怪物[-]并且和[36D80F]卡盘[-]交流";
                if (index == 7)
                    return "摆脱[E71E1D]怪物[-]并且返回[36D80F]诺里斯身边[-]";
                break;
            case 10:
                if (index == 0)
                    return "去检查[17B5FF]洞穴[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                if (index == 2)
                    return "去[17B5FF]洞穴[-]的更深处";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                if (index == 4)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                if (index == 5)
                    return "消灭所有[E71E1D]敌人和僵尸[-]";
                break;
            // Cases 11, 12 and 13 return one timed-kill line for every step, five, seven and six
            // times respectively. The three-minute limit exists only in the text here.
            case 11:
                if (index == 0)
                    return "在3分钟内消灭所有[E71E1D]僵尸[-]";
                if (index == 1)
                    return "在3分钟内消灭所有[E71E1D]僵尸[-]";
                if (index == 2)
                    return "在3分钟内消灭所有[E71E1D]僵尸[-]";
                if (index == 3)
                    return "在3分钟内消灭所有[E71E1D]僵尸[-]";
                if (index == 4)
                    return "在3分钟内消灭所有[E71E1D]僵尸[-]";
                break;
            case 12:
                if (index == 0)
                    return "在3分钟内消灭所有[E71E1D]怪物[-]";
                if (index == 1)
                    return "在3分钟内消灭所有[E71E1D]怪物[-]";
                if (index == 2)
                    return "在3分钟内消灭所有[E71E1D]怪物[-]";
                if (index == 3)
                    return "在3分钟内消灭所有[E71E1D]怪物[-]";
                if (index == 4)
                    return "在3分钟内消灭所有[E71E1D]怪物[-]";
                if (index == 5)
                    return "在3分钟内消灭所有[E71E1D]怪物[-]";
                if (index == 6)
                    return "在3分钟内消灭所有[E71E1D]怪物[-]";
                break;
            case 13:
                if (index == 0)
                    return "在3分钟内消灭所有[E71E1D]敌人[-]";
                if (index == 1)
                    return "在3分钟内消灭所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "在3分钟内消灭所有[E71E1D]敌人[-]";
                if (index == 3)
                    return "在3分钟内消灭所有[E71E1D]敌人[-]";
                if (index == 4)
                    return "在3分钟内消灭所有[E71E1D]敌人[-]";
                if (index == 5)
                    return "在3分钟内消灭所有[E71E1D]敌人[-]";
                break;
            // Case 14 alternates between heading to the forest and fighting until index 4 sends
            // the player back to the stranger.
            case 14:
                if (index == 0)
                    return "走向[17B5FF]森林[-]并且找到其他的陌生人";
                if (index == 1)
                    return "消灭路上的所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "走向[17B5FF]森林[-]并且找到其他的陌生人";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人[-]并且找到其他的陌生人";
                if (index == 4)
                    return "回到陌生人身边";
                break;
            // Case 15 has identical texts at indexes 0 and 1, and again at indexes 4, 5 and 6, so
            // only the index separates those steps.
            case 15:
                if (index == 0)
                    return "检查[17B5FF]洞穴[-]";
                if (index == 1)
                    return "检查[17B5FF]洞穴[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]敌人[-]并且检查掉落物";
                if (index == 3)
                    return "去[17B5FF]洞穴[-]更深处";
                if (index == 4)
                    return "消灭所有[E71E1D]敌人[-]并且检查他们的掉落物";
                if (index == 5)
                    return "消灭所有[E71E1D]敌人[-]并且检查他们的掉落物";
                if (index == 6)
                    return "消灭所有[E71E1D]敌人[-]并且检查他们的掉落物";
                if (index == 7)
                    return "返回[36D80F]昆廷身边[-]";
                break;
            // Case 16 is the longest branch case, with ten steps. Indexes 4, 8 and 9 all return
            // the same report-back text, so steps 8 and 9 differ only by index.
            case 16:
                if (index == 0)
                    return "走向[17B5FF]墓地[-]";
                if (index == 1)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 2)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 3)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 4)
                    return "返回[36D80F]弗兰克[-]";
                if (index == 5)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 6)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 7)
                    return "消灭所有[E71E1D]敌人[-]";
                if (index == 8)
                    return "返回[36D80F]弗兰克[-]";
                if (index == 9)
                    return "返回[36D80F]弗兰克[-]";
                break;
        }
        // Unmatched branch IDs and indexes end here with string.Empty, as in the main lookup.
        // Unlike that method, no case here writes any state.
        return string.Empty;
    }
}
