/*
 * Handles queued game events one at a time. DoEvent looks for the first EventMode slot with a
 * positive code, and it does so only while both ModeForm and MainMode are 0, so nothing fires
 * while another screen or mode is active. Each code picks a handler. The handler reads its
 * parameters from the slot's EventTemp and EventTemp2 values, copied into EventSuzi and
 * EventSuzi2. It builds localized text through LT, with tab-joined arguments filling <0>, <1> in
 * order, queues it with AddKaiwa or AddMessage, and often changes ModeForm, which blocks later
 * calls until that value returns to 0.
 */
#region

using System;
using System.Collections.Generic;
using form;
using Random = System.Random;

#endregion

namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Each call handles at most one queued event, the active slot with the lowest index. A
        /// burst of queued events is therefore shown one per call, each waiting until ModeForm and
        /// MainMode are back to 0.
        /// </summary>
        public void DoEvent()
        {
            // EventMode, EventTemp and EventTemp2 are parallel arrays read with the same slot
            // index. The two temp arrays must be at least as long as EventMode.
            for (var i = 0; i < EventMode.Length; i++)
            {
                // ModeForm and MainMode cannot change between loop passes before a handler runs.
                // So if either is non-zero, no slot is handled during this call, and every queued
                // slot stays in place for a later call.
                if (EventMode[i] > 0 && ModeForm == 0 && MainMode == 0)
                {
                    EventSeitoMax = 0;
                    // EventSuzi and EventSuzi2 are fields, not locals, so they still hold this
                    // event's parameters after DoEvent returns. Handlers read them instead of the
                    // temp arrays.
                    EventSuzi = EventTemp[i];
                    EventSuzi2 = EventTemp2[i];
                    // Code 1 is the opening guidance talk. TownName and the assistant's title fill
                    // the two placeholders from one tab-joined argument string.
                    if (EventMode[i] == 1)
                    {
                        var s = LT(
                            "こんにちわ。/これから<0>のお手伝いを務める、<1>と申します。/ここは江戸にほど近い小さな領地です。これから城下町を発展させて、日本一の総石高をめざしていきましょう!!/ゲームで困ったことがあれば、いつでもメニューから「ｼｽﾃﾑ」の「遊び方」を開いてくださいね。/まずは住民を増やすために|メニューを開いて「建築」を選んでみましょう。",
                            TownName + "\t" + LT("事情通の おひしょ"));
                        // When Config.TRIAL_VERSION is set, a sentence is appended giving the last
                        // playable year and month, derived from TaikenEnd, where 48 units make a
                        // year and 4 make a month. Example: TaikenEnd 100 gives year 100/48+1 = 3
                        // and month (99/4)%12+1 = 24%12+1 = 1.
                        if (bririlin.common.cfg.Config.TRIAL_VERSION)
                        {
                            s += LT("/なお、このLite版では<0>年の<1>月まで遊べます。どうぞお楽しみください。",
                                (((TaikenEnd/48) + 1) + "\t" + (((TaikenEnd - 1)/4%12) + 1)));
                        }
                        // Plain talks like this pass 0 as the second argument and leave ModeForm
                        // unchanged, so the next queued event can run on the next call.
                        AddKaiwa(s, 0);
                    }
                    // Code 2 announces that a resident moved in. EventSuzi is the human index,
                    // copied into HumanIndex so ZyuminName can be looked up through HumanZyumin.
                    if (EventMode[i] == 2)
                    {
                        HumanIndex = EventSuzi;

                        SoundPlay(1, 3);
                        var subi = 0;
                        // Counts residents: enabled humans that have a home (HumanHome >= 0) whose
                        // home building's type has KentikuMode 1. The >= 0 test comes first, so
                        // BillKentiku is never indexed with a negative value. The same filter
                        // recurs in codes 4, 7 and 11.
                        for (var hi = 0; hi < HumanMax; hi++)
                        {
                            if (HumanEnabled[hi] > 0 && HumanHome[hi] >= 0 &&
                                KentikuMode[BillKentiku[HumanHome[hi]]] == 1)
                            {
                                subi++;
                            }
                        }

                        //日本語
                        AddKaiwa(LT("<0>さんが入居|住民数が <1>人になりました", ZyuminName[HumanZyumin[HumanIndex]] + "\t" + subi),
                            0, 0, 14, 3);
                        // Opens the popup with graphic 0 through EventGChange(4, …),
                        // EventActionMode 1 and EventGraphMode 1. ModeForm 25 then keeps DoEvent
                        // from handling another slot until ModeForm is reset to 0.
                        EventStringCenter = -1;
                        EventActionMode = 1;
                        EventGraphic = 0;
                        EventGChange(4, EventGraphic);
                        EventGraphMode = 1;
                        ModeForm = 25;
                    }
                    // Code 3 is an earthquake, with EventSuzi as its index. A last digit of 6 to 9
                    // means a large quake. An index of 10 or less then picks the
                    // horizontal-shaking text, and a larger index picks the directly-below text.
                    // Example: 7 gives large and horizontal, 16 gives large and vertical, and 3
                    // gives small. A value of 10 has last digit 0, so only 6 to 9 reach the first
                    // text.
                    if (EventMode[i] == 3)
                    {
                        // Both branches below overwrite TownZisinTime with the quake's duration.
                        TownZisinIndex = (sbyte) EventSuzi;
                        TownZisinTime = 0;
                        SoundPlay(1, 5);
                        if ((TownZisinIndex)%10 >= 6)
                        {
                            var s = string.Empty;
                            if (TownZisinIndex <= 10)
                            {
                                s = LT("た、大変です!!|大きな横揺れ地震が|発生しました!!");
                            }
                            else
                            {
                                s = LT("た、大変です!!|大きな直下型地震が|発生しました!!");
                            }
                            AddKaiwa(s, 0, 0, 14, 3);
                            // Only a large quake opens ModeForm 25 with graphic 1. Its duration is
                            // 150, against 100 for a small one.
                            EventGraphic = 1;
                            EventGChange(4, EventGraphic);

                            ModeForm = 25;
                            TownZisinTime = 150;
                            AddMessageWait(0, 0, "だ、大地震が発生しています", 0, 35);
                        }
                        else
                        {
                            // A small quake shows only a waiting message and leaves ModeForm
                            // alone, so it blocks no later event.
                            TownZisinTime = 100;
                            AddMessageWait(0, 0, "地震が発生しているようです", 0, 35);
                        }
                    }
                    // Code 4 is a news sheet. EventSuzi picks the article, and EventSuzi2 carries
                    // a human or building index for articles that name one. Each branch sets
                    // NewsTitle and the body s, and the shared tail opens the news screen.
                    if (EventMode[i] == 4)
                    {
                        // This resident count is shown only by articles 7 and 11, but it is
                        // computed for every article.
                        var subi = 0;
                        for (var hi = 0; hi < HumanMax; hi++)
                        {
                            if (HumanEnabled[hi] > 0 && HumanHome[hi] >= 0 &&
                                KentikuMode[BillKentiku[HumanHome[hi]]] == 1)
                            {
                                subi++;
                            }
                        }

                        var s = string.Empty;
                        if (EventSuzi == 0)
                        {
                            NewsTitle = LT("かわら版 創刊号");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 1)
                        {
                            NewsTitle = LT("地震が町を襲う");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 2)
                        {
                            NewsTitle = LT("寺子屋の建築へ");
                            s = LT("",
                                TownName);
                            // Reward articles store the amount in NewsNextShikin, set
                            // NewsNextShikinMode to 6 and announce it. Nothing in this method adds
                            // the amount to Shikin, so the payment depends on whatever reads those
                            // fields.
                            NewsNextShikin = 200;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 3)
                        {
                            NewsTitle = LT("相撲土俵あらわる");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 4)
                        {
                            NewsTitle = LT("新鮮な野菜が豊富");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 5)
                        {
                            // Article 5 grants research points directly: KenkyuPoint[0] rises by
                            // 30. The message is built from the same tokusei and yen, so changing
                            // either keeps the text and the grant in step.
                            var tokusei = 0;
                            var yen = 30;
                            NewsTitle = LT("産業設備が整う");
                            s =
                                LT(
                                    "　農村が広がっていた<0>へ移住してきた商人が問屋を誘致してくれました。|　これにより町の発展に欠かせない産業の基盤が整いました。|　商品問屋が出来たことで「活躍の場ができた」と職人達の間でも移住する人が出てくる可能性があります。|  これを祝い幕府から研究ポイントの『<1>』が<2>送られました。おめでとう。",
                                    TownName + "\t" + KenkyuName[tokusei] + "\t" + yen);
                            // The grant is applied right here, unlike the staged money rewards of
                            // the other articles.
                            KenkyuPoint[tokusei] += yen;
                            AddMessage(0, 0, LT("『<0>』<1>ﾎﾟｲﾝﾄ獲得!!", LT(KenkyuName[tokusei]) + "\t" + yen));
                        }
                        else if (EventSuzi == 6)
                        {
                            NewsTitle = LT("住民について");
                            s =
                                "　幕府発表の住民に関する資料がまとまりました。中には住民の日常の行動が記載されていました。|　まず住民は自宅の周辺にあり道がつながっているお店や職場に行くようです。忠誠心が高いとよく働き立派な住宅へ改築することもあるようです。|　徒歩での移動距離は制限があるが、馬に乗れば遠くに行けるとの話も書かれています。|　今後の城下町の建築に役立ちそうな情報ですね。";
                        }
                        else if (EventSuzi == 7)
                        {
                            NewsTitle = LT("5周年記念号");
                            s =
                                LT(
                                    "　<0>と歩んだ、このかわら版もついに5周年を迎えました。|　城下町の住民は<1>人まで増えて、毎日活気のある生活を営んでいます。|　住民たちは「まだあっちのほうは未開拓なので、今後も頑張って耕したい」と熱意に燃えているようです。|　幕府からも記念に褒美金が送られてきており、今後のさらなる発展が期待されます。",
                                    TownName + "\t" + subi);
                            NewsNextShikin = 300;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 8)
                        {
                            NewsTitle = LT("8周年記念号");
                            s = LT("",
                                TownName);
                            NewsNextShikin = 500;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 9)
                        {
                            NewsTitle = "12周年記念号";
                            s = LT("",
                                TownName);
                            NewsNextShikin = 800;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 10)
                        {
                            NewsTitle = LT("20周年記念号");
                            s = LT("",
                                TownName);
                            NewsNextShikin = 2500;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 11)
                        {
                            NewsTitle = LT("50周年記念号");
                            s =
                                LT(
                                    "　<0>がついに50周年を迎えました。|  住民は<1>人に増え、数々の工芸品も発見されて町並みも実に近代的になりました。|  「幕府を<0>にうつせばいいのに」という声も聞こえるほどの発展ぶりで、これには幕府の重鎮も怒りだし、残念ながら褒美金が減額されてしまったようです。",
                                    TownName + "\t" + subi);
                            NewsNextShikin = 15;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 12)
                        {
                            NewsTitle = LT("99周年記念号");
                            s = LT("",
                                TownName);
                            NewsNextShikin = 3000;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("開発者からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 13)
                        {
                            NewsTitle = LT("工芸品の誕生");
                            s = LT("",
                                TownName);
                            NewsNextShikin = 250;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 14)
                        {
                            NewsTitle = LT("湯上りの香");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 15)
                        {
                            // Articles that feature a resident copy EventSuzi2 into HumanIndex
                            // before formatting, because Seibetu, HumanZyumin and HumanJobIndex
                            // are all read through it. HumanIndex keeps that value afterwards.
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("工芸品の発見!!");
                            s =
                                LT(
                                    "　なんと、<0>が問屋で一仕事終えた際に、新しい工芸品の設計図が頭に浮かんだようです。|　当時を振り返り「ひらめきましたね、さっそく制作に挑戦してみたいです」と話していました。|　職人が問屋に入ると、能力によって新しい工芸品を考案することがあるようです。|　また、周囲の建物によって発見する特別な工芸品があるとの情報も入ってきています。",
                                    Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 16)
                        {
                            // Article 16 takes a building index from EventSuzi2 into BillIndex and
                            // names the KentikuName entry of its type.
                            BillIndex = EventSuzi2;
                            NewsTitle = LT("石高が高い畑");
                            s =
                                LT(
                                    "　建物や住宅の経済価値を示す『石高』ですが、<0>の町に石高が80を超える<1>が誕生しました。|　農民のひとりは「なんか収穫量が多いんですよ、収入も増えちゃいます」と喜んでいました。|　手軽に石高を上げるには建物の周りに森林を植えると良いですが、建物同士の秘密の相性によって大幅アップする場合もあるようです。",
                                    TownName + "\t" + LT(KentikuName[BillKentiku[BillIndex]]));
                        }
                        else if (EventSuzi == 17)
                        {
                            NewsTitle = LT("お城が完成");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 18)
                        {
                            NewsTitle = LT("石畳で石高ｱｯﾌﾟ");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 19)
                        {
                            NewsTitle = LT("旅人の宿");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 20)
                        {
                            // Articles 20, 47 and 48 show both the resident's JobName entry and
                            // Seibetu. JobName is passed through LT before it is joined with a
                            // tab.
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("馬にまたがる住民");
                            s =
                                LT(
                                    "　<0>を営んでいる<1>が町で初めて馬を手に入れました。|「いままで一度は乗って見たいと思っていました。これで遠くの建物にも行けます」と笑顔で語ってくれました。|　駆け巡る馬を見て、他の住民たちにも「頑張って働いていつか馬を手に入れたい」と労働意欲が高まっているようです。",
                                    LT(JobName[HumanJobIndex[HumanIndex]]) + "\t" + Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 21)
                        {
                            NewsTitle = LT("問屋が不足");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 22)
                        {
                            NewsTitle = LT("町の発展のために");
                            s =
                                LT(
                                    "　最近町の規模がアップしないな…とお悩みの方に朗報が届きました。|　どうやら「横丁」を増やすと良いようです。|　横丁とは相性の良い建物が密集した地域に指定される名称で「ﾒﾆｭｰ」-「経済」から図鑑を見て、建築に挑戦してみると良いでしょう。|　石高アップに効果で商品価格まで上がることがあるようです。|　幕府からも横丁を推奨するため、各藩に褒美金が届けられるようです。");
                            NewsNextShikin = 500;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 23)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("道を究める民");
                            s =
                                LT(
                                    "　<0>が職業「<1>」のLv.5に達したことがわかりました。|　職業のレベルがあがるごとに、住民の石高や収入が多くなるようです。|　ひとつの職業を極めた後は転職をさせて違う道を歩ませてみるのも良いかもしれません。|　なお職業レベルは立ち寄ったお店との相性により、ちょっとずつ経験がつまれているそうです。",
                                    Seibetu(HumanZyumin[HumanIndex]) + "\t" + LT(JobName[HumanJobIndex[HumanIndex]]));
                        }
                        else if (EventSuzi == 24)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("賢くなる民");
                            s =
                                LT(
                                    "　<0>の知恵が45を突破したことがわかりました。|「お店で買い物のついでに色々勉強しちゃうんです、そういう性格なのかな」と知的な笑みを浮かべていました。|　住民の能力が増えると新しい発見を行うなど、町の発展に効果的なようです。|　能力が上がるお店を住宅の近くに建てるのも良いかもしれませんね。",
                                    Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 25)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("忠誠の効果");
                            s =
                                LT(
                                    "　<0>の忠誠心が近頃高くなっていることがわかりました。|「なんだか真面目に働いて藩の発展に尽くしたい気分なんです」と内職の笠作りをしながら応えてくれました。|　忠誠が高いほどよく働き、財布の中身も増えて家も大きくなるようです。|　あまり働かない民には、家の近くに忠誠を上げる建物を作ると良いかもしれません。",
                                    Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 26)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("魅力的な民");
                            s = LT("　<0>の魅力がとても高いことが判明しました。" +
                                   "|「どうも近頃人によく話しかけられると思ってました、モテすぎも困りますね…」と魅力的な語り口調でインタビューに答え、取材班も少し惚れてしまいました。",
                                Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 27)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("ひらめきの民");
                            s = LT("　<0>の才能がとても高いことが住民の間で評判になっています。" +
                                   "|「そうですね、よく寝るとアイデアがひらめくんですよ。おかげで昨日も仕事に遅刻しました」と眠たげな目で語ってくれました。" +
                                   "|　才能が高いと工芸品の制作が成功しやすいため、職人が向いているかもしれませんね。",
                                Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 28)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("武士の登場");
                            s = LT("　<0>の町に武士がいることがわかりました。" +
                                   "|　武士の<1>は「おっと刀を抜くなよ、抜けば血の雨がふるぜ。ところで私たち武士はお城で働いて稼ぎますが…遠い場合は農作業で収入を得たりします」と語ってくれました。" +
                                   "|　幕府からも武士誕生を祝い、多額の褒美金が払われるようです。", TownName + "\t" +
                                       Seibetu(HumanZyumin[HumanIndex]));
                            NewsNextShikin = 500;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 29)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("お饅頭届く");
                            s = LT("",
                                TownName);
                            // Article 29 pays directly through AddKiso(5000) rather than staging
                            // an amount.
                            AddKiso(5000);
                        }
                        else if (EventSuzi == 30)
                        {
                            NewsTitle = LT("石高ランク80位");
                            s = LT("",
                                TownName);
                            // Ranking articles 30 to 34 each call AddKenP with a fixed index
                            // instead of paying money.
                            AddKenP(139);
                        }
                        else if (EventSuzi == 31)
                        {
                            NewsTitle = LT("石高ランク50位");
                            s = LT("",
                                TownName);
                            AddKenP(140);
                        }
                        else if (EventSuzi == 32)
                        {
                            NewsTitle = LT("石高ランク30位");
                            s = LT("",
                                TownName);
                            AddKenP(135);
                        }
                        else if (EventSuzi == 33)
                        {
                            NewsTitle = LT("石高ランク10位");
                            s = LT("",
                                TownName);
                            AddKenP(133);
                        }
                        else if (EventSuzi == 34)
                        {
                            NewsTitle = LT("ランキングトップ");
                            s = LT("",
                                TownName);
                            AddKenP(134);
                        }
                        else if (EventSuzi == 40)
                        {
                            NewsTitle = LT("じゃり道と家");
                            s = LT("",
                                TownName);
                            NewsNextShikin = 600;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi == 41)
                        {
                            NewsTitle = LT("蔵の建築へ");
                            s = LT("",
                                TownName);
                        }
                        else if (EventSuzi == 43)
                        {
                            NewsTitle = LT("職人の多い町");
                            s = LT("",
                                TownName);
                            // Articles 43 to 46 each set one IzyuList flag, at indices 35 to 38 in
                            // order.
                            IzyuList[35] = 1;
                        }
                        else if (EventSuzi == 44)
                        {
                            NewsTitle = LT("商人の多い町");
                            s = LT("",
                                TownName);
                            IzyuList[36] = 1;
                        }
                        else if (EventSuzi == 45)
                        {
                            NewsTitle = LT("武士の多い町");
                            s = LT("",
                                TownName);
                            IzyuList[37] = 1;
                        }
                        else if (EventSuzi == 46)
                        {
                            NewsTitle = LT("幕臣の多い町");
                            s = LT("",
                                TownName);
                            IzyuList[38] = 1;
                        }
                        else if (EventSuzi == 47)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("白馬が駆ける");
                            s = LT("　<0>の<1>が毛並みが整った白馬を入手したそうです。" +
                                   "|「これは速い…武士になって良かった。とても遠くまで行けそうです」と馬上で語ってくれました。" +
                                   "|　馬屋のご主人に話を聞いたところ「立派な武士の方におすそ分けすることがあります」とのことでした。",
                                LT(JobName[HumanJobIndex[HumanIndex]]) + "\t" + Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 48)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("文明の利器!?");
                            s = LT("　な、なんと<0>の<1>が自動車を手に入れたことが判明しました。" +
                                   "|「もう馬なんて時代遅れだよ、これが西洋文明の力さ」とパワーウィンドウを開けながら語ってくれました。" +
                                   "|　馬屋のご主人に話を聞いたところ「なんか外国で発明されたらしいんだけど、乗り物だから馬屋で売ってもいいんじゃないかな」とでした。",
                                LT(JobName[HumanJobIndex[HumanIndex]]) + "\t" + Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else if (EventSuzi == 49)
                        {
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("幕臣あらわる");
                            s = LT("　<0>の町に武士を通り越して幕臣がいることがわかりました。" +
                                   "|　幕臣の<1>は「ここまで育てて頂いて感謝でござる。私達は能力が高めなので、何か発見しちゃうかもしれませんよ」と語ってくれました。" +
                                   "|　幕府からも幕臣誕生を祝い、多額の褒美金が払われるようです。", TownName + "\t" +
                                       Seibetu(HumanZyumin[HumanIndex]));
                            NewsNextShikin = 2000;
                            NewsNextShikinMode = 6;
                            AddMessage(0, 0, LT("幕府からのご褒美 +<0>", YEN(NewsNextShikin)));
                        }
                        else if (EventSuzi >= 50 && EventSuzi <= 55)
                        {
                            NewsTalk[EventSuzi] = 2;
                            if (EventSuzi == 50)
                            {
                                IzyuList[40] = 1;
                                NewsTitle = LT("森の妖精");
                                s = LT("",
                                    TownName);
                            }
                            else if (EventSuzi == 51)
                            {
                                IzyuList[41] = 1;
                                NewsTitle = LT("優秀な助っ人");
                                s = "　";
                            }
                            else if (EventSuzi == 52)
                            {
                                IzyuList[42] = 1;
                                NewsTitle = LT("火星へ帰る旅");
                                s = "　";
                            }
                            else if (EventSuzi == 53)
                            {
                                IzyuList[43] = 1;
                                NewsTitle = LT("悪代官を倒す");
                                s = "　";
                            }
                            else if (EventSuzi == 54)
                            {
                                IzyuList[44] = 1;
                                NewsTitle = LT("ｹﾞｰﾑで遊びたい");
                                s = "　";
                            }
                            else if (EventSuzi == 55)
                            {
                                IzyuList[45] = 1;
                                NewsTitle = LT("ﾊﾟｯﾁﾜｰｸ選手権");
                                s = "　";
                            }
                        }
                        else if (EventSuzi == 60)
                        {
                            NewsTitle = LT("追加の築城へ");
                            s = LT("　先日発表された全国総石高ランキングの60位に入った藩を中心に、幕府から築城許可が下りているようです。" +
                                   "|　これには全国の藩主たちも喜んでおり「最初のお城は建てる場所を失敗した…次はもっと石高の多い城をめざそう!!」との声があがっています。");
                            // Articles 60 and 61 both call AddKenP(26) and then AddEvent with 5, 1
                            // and KentikuPointIndex[26]. Whatever that queues is handled on a
                            // later call at the earliest, because this call stops after one slot.
                            AddKenP(26);
                            AddEvent(5, 1, KentikuPointIndex[26]);
                        }
                        else if (EventSuzi == 61)
                        {
                            NewsTitle = LT("更なる築城へ");
                            s = LT("　今年の全国総石高ランキングの20位に入った藩を中心に、幕府から更なる築城許可が下りているようです。" +
                                   "|　これには全国の藩主たちも感動しており「このお城をテコに全国1位を狙ってみせる…」と虎視眈々と語っていました。");
                            AddKenP(26);
                            AddEvent(5, 1, KentikuPointIndex[26]);
                        }
                        else if (EventSuzi == 62)
                        {
                            // Article 62 clears KeyDown[5] before the article is shown.
                            KeyDown[5] = 0;
                            HumanIndex = EventSuzi2;
                            NewsTitle = LT("わらぶき御殿へ");
                            s = LT("　<0>の家が改築工事されたことがわかりました。" +
                                   "|　本人へ取材したところ「町でも一番立派な家になると思います。腕の良い大工さんを紹介してもらったので、完成が楽しみです」とコメントをしてくれました。" +
                                   "|　調べによると住民たちは貯金額が増えると自動的に立派な家に改築するようです。" +
                                   "|　他の住民たちも、わらぶき御殿を目指して日々働いているようです。",
                                Seibetu(HumanZyumin[HumanIndex]));
                        }
                        else
                        {
                            // Any article number without a branch still opens the news screen,
                            // with an empty title and body.
                            NewsTitle = string.Empty;
                            s = string.Empty;
                        }
                        // The news text uses AddKaiwa arguments 13 and 6. ModeFormBack 35 is set
                        // together with ModeForm 15 and ModeCaption 5. Code 15 opens the same
                        // screen in the same way.
                        AddKaiwa(s, 0, 0, 13, 6);
                        ModeFormBack = 35;
                        ModeForm = 15;
                        ModeCaption = 5;
                    }
                    // Code 5 unlocks a building type whose index comes from EventSuzi2.
                    // KentikuEnabled becomes 3, the level that the code 11 scoring treats as
                    // available.
                    if (EventMode[i] == 5)
                    {
                        SoundPlay(1, 3);
                        KentikuIndex = EventSuzi2;
                        KentikuEnabled[KentikuIndex] = 3;
                        // The bill limit is raised to 1 only when it was 0, so a larger limit that
                        // is already set is kept.
                        if (KentikuBillMax[KentikuIndex] == 0)
                        {
                            KentikuBillMax[KentikuIndex] = 1;
                        }
                        EventStringCenter = -1;

                        //日本語
                        var s = string.Empty;
                        // EventSuzi 0 is the research path, which prefixes the research wording
                        // and increments TownKenMax. EventSuzi 1 gives the plain prefix. Any other
                        // value leaves s empty before the suffix.
                        if (EventSuzi == 0)
                        {
                            s = LT("研究が完了し、<0>が|", LT(KentikuName[KentikuIndex]));
                            TownKenMax++;
                        }
                        else if (EventSuzi == 1)
                        {
                            s = LT("<0>が|", LT(KentikuName[KentikuIndex]));
                        }
                        // Types with KentikuMode 1 get the "can be laid" wording, and every other
                        // mode gets "can be built".
                        if (KentikuMode[KentikuIndex] == 1)
                        {
                            s += LT("敷けるようになりました!!");
                        }
                        else
                        {
                            s += LT("建築できるようになりました!!");
                        }
                        AddKaiwa(s, 0, 0, 14, 3);
                        // Unlock and level-up popups use graphic 6 with EventGraphMode 2, while
                        // most other popups use graphic 0.
                        EventGraphic = 6;
                        EventGChange(4, EventGraphic);
                        EventGraphMode = 2;
                        ModeForm = 25;
                    }
                    // Code 6 is a level-up, with EventSuzi as the building type index. The level
                    // shown is read from KentikuLevel when the event is handled, so it reflects
                    // any change made after the event was queued.
                    if (EventMode[i] == 6)
                    {
                        SoundPlay(1, 0);
                        KentikuIndex = EventSuzi;

                        EventStringCenter = -1;
                        var s = LT("<0>がLv.<1>に成長!!|商品価格や住民への影響が|パワーアップしました",
                            LT(KentikuName[KentikuIndex]) + "\t" + KentikuLevel[KentikuIndex]);
                        AddKaiwa(s, 0, 0, 14, 3);
                        EventGraphic = 6;
                        EventGChange(4, EventGraphic);
                        EventGraphMode = 2;
                        ModeForm = 25;
                    }
                    // Code 7 closes the year. It resets the form cursor and page, opens ModeForm
                    // 29 and refreshes town totals with CheckTown. It then rolls the history
                    // arrays, clears the yearly counters and computes the tax total.
                    if (EventMode[i] == 7)
                    {
                        StatusX = 0;
                        StatusY = 0;
                        FormX = 0;
                        FormY = 0;
                        FormPageNow = 0;
                        ModeForm = 29;
                        //集計
                        CheckTown();
                        // Shifts both history arrays one place toward the end, walking backwards
                        // so each value is copied before it is overwritten. The oldest entry is
                        // dropped. TownKakoUriage must be at least as long as TownKakoKokudaka.
                        for (var bi = TownKakoKokudaka.Length - 1; bi > 0; bi--)
                        {
                            TownKakoKokudaka[bi] = TownKakoKokudaka[bi - 1];
                            TownKakoUriage[bi] = TownKakoUriage[bi - 1];
                        }
                        // Slot 0 gets this year's TownKokudaka, just refreshed by CheckTown, and
                        // this year's sales start from 0.
                        TownKakoKokudaka[0] = TownKokudaka;
                        TownKakoUriage[0] = 0;

                        // Sales are the sum of SyusiList[p][0][0] for pages 0 to 5 only. This sum
                        // must run before the reset below, which zeroes [0][0] and [1][0] on every
                        // page, including any page beyond 5.
                        for (var pagei = 0; pagei <= 5; pagei++)
                        {
                            TownKakoUriage[0] += SyusiList[pagei][0][0];
                        }
                        for (var pagei = 0; pagei < SyusiList.Length; pagei++)
                        {
                            SyusiList[pagei][0][0] = 0;
                            SyusiList[pagei][1][0] = 0;
                        }
                        // Per-building profit and visitor counts restart for the new year, but
                        // only for enabled buildings.
                        for (var bi = 0; bi < BillMax; bi++)
                        {
                            if (BillEnabled[bi] > 0)
                            {
                                BillRieki[bi] = 0;
                                BillRaikyaku[bi] = 0;
                            }
                        }
                        // Rebuilds List with the KentikuMode-1 types whose KaishaPListMax entry,
                        // looked up through KentikuPoint, is positive. ListMax is the count, and
                        // List must be able to hold KentikuMax entries.
                        ListMax = 0;
                        for (var bi = 0; bi < KentikuMax; bi++)
                        {
                            if (KentikuMode[bi] == 1 && KaishaPListMax[KentikuPoint[bi]] > 0)
                            {
                                List[ListMax++] = bi;
                            }
                        }
                        // NenguTotal sums, over counted residents, CallHumanKokudaka times the
                        // first KentikuShort value of the home's type, divided by 100. Example: a
                        // resident worth 250 in a home with value 40 adds 250*40/100 = 100.
                        NenguTotal = 0;
                        for (var hi = 0; hi < HumanMax; hi++)
                        {
                            if (HumanEnabled[hi] > 0 && HumanHome[hi] >= 0 &&
                                KentikuMode[BillKentiku[HumanHome[hi]]] == 1)
                            {
                                NenguTotal += CallHumanKokudaka(hi)*KentikuShort[BillKentiku[HumanHome[hi]]][0]/100;
                            }
                        }
                        // Passing ModeForm, now 29, as the second argument ties this closing talk
                        // to the year-end screen.
                        AddKaiwa("今年度も無事に終了しました!!住民たちから土地の石高に応じた年貢が納められます。", ModeForm);
                    }
                    // Code 8 holds the celebrations. EventSuzi picks the kind: town size, a yield
                    // milestone, a completed building or found treasure.
                    if (EventMode[i] == 8)
                    {
                        if (EventSuzi == 0)
                        {
                            // Town size stops at 5. At 5, this case shows nothing and the slot is
                            // still cleared. StarName is read at TownStar - 1 after the increment,
                            // so moving from 2 to 3 shows StarName[2].
                            if (TownStar < 5)
                            {
                                TownStar++;
                                SoundPlay(1, 3);
                                EventStringCenter = -1;
                                //日本語
                                var s = LT("城下町の規模が拡大し|『<0>』になりました!!|おめでとうございます!!", LT(StarName[TownStar - 1]));
                                AddKaiwa(s, 0, 0, 14, 3);
                                EventGraphic = 0;
                                EventActionMode = 2;
                                EventGChange(4, EventGraphic);
                                ModeForm = 25;
                            }
                        }
                        else if (EventSuzi == 1)
                        {
                            SoundPlay(1, 3);
                            // EventKokudaka[EventSuzi2] describes a milestone: entry 0 is the
                            // amount shown in the text, and entry 2 is the bonus staged in
                            // EventNextShikin with mode 6.
                            var kyori = EventKokudaka[EventSuzi2][2];
                            var step = EventKokudaka[EventSuzi2][0];
                            //日本語
                            var s = LT("<0>の総石高が|<1>石に到達しました!!|おめでとうございます",
                                TownName + "\t" + YEN(string.Empty, step));
                            EventStringCenter = -1;
                            AddKaiwa(s, 0, 0, 14, 3);
                            EventGraphic = 0;
                            EventGChange(4, EventGraphic);
                            ModeForm = 25;
                            EventNextShikin = kyori;
                            EventNextShikinMode = 6;
                            AddMessage(0, 0, LT("おめでとうボーナス +<0>", YEN(EventNextShikin)));
                        }
                        else if (EventSuzi == 2)
                        {
                            SoundPlay(1, 3);
                            // A completed building arrives as a building index, and its type is
                            // derived through BillKentiku for the name.
                            BillIndex = EventSuzi2;
                            KentikuIndex = BillKentiku[BillIndex];

                            //日本語
                            var s = LT("<0>が完成しました!!|おめでとうございます", LT(KentikuName[KentikuIndex]));
                            EventStringCenter = -1;
                            AddKaiwa(s, 0, 0, 14, 3);
                            EventGraphic = 0;
                            EventGChange(4, EventGraphic);
                            ModeForm = 25;
                        }
                        else if (EventSuzi == 3)
                        {
                            SoundPlay(1, 3);
                            // The amount starts at 100. EventSuzi2 values 19 to 21 (storehouse) or
                            // 22 to 24 (field jar) replace both the amount and the text, and the
                            // final amount is staged in EventNextShikin with mode 6.
                            var kyori = 100;
                            //日本語
                            var s = string.Empty;
                            if (EventSuzi2 == 19)
                            {
                                kyori = 500;
                                s = LT("なんと蔵の中から古い|千両箱が発見されました!!/中を開けると|<0>が入っていました!!|おめでとうございます", YEN(kyori));
                                AddMessage(0, 0, LT("蔵の中から +<0>", YEN(kyori)));
                            }
                            if (EventSuzi2 == 20)
                            {
                                kyori = 800;
                                s = LT("なんと蔵の中から古い|千両箱が発見されました!!/中を開けると|<0>が入っていました!!|おめでとうございます", YEN(kyori));
                                AddMessage(0, 0, LT("蔵の中から +<0>", YEN(kyori)));
                            }
                            if (EventSuzi2 == 21)
                            {
                                kyori = 1000;
                                s = LT("なんと蔵の中から古い|千両箱が発見されました!!/中には、ちゃんと|<0>が入ってました!!|おめでとうございます", YEN(kyori));
                                AddMessage(0, 0, LT("蔵の中から +<0>", YEN(kyori)));
                            }
                            if (EventSuzi2 == 22)
                            {
                                kyori = 250;
                                s = LT("畑で農作業中に|古いツボが発見されました!!/割ってみると|<0>が入っていました!!|おめでとうございます", YEN(kyori));
                                AddMessage(0, 0, LT("畑のツボから +<0>", YEN(kyori)));
                            }
                            if (EventSuzi2 == 23)
                            {
                                kyori = 400;
                                s = LT("畑で農作業中に|古いツボが発見されました!!/割ってみると|<0>が入っていました!!|おめでとうございます", YEN(kyori));
                                AddMessage(0, 0, LT("畑のツボから +<0>", YEN(kyori)));
                            }
                            if (EventSuzi2 == 24)
                            {
                                kyori = 800;
                                s = LT("畑で農作業中に|古いツボが発見されました!!/割ってみると|<0>が入っていました!!|おめでとうございます", YEN(kyori));
                                AddMessage(0, 0, LT("畑のツボから +<0>", YEN(kyori)));
                            }
                            EventStringCenter = -1;
                            AddKaiwa(s, 0, 0, 14, 3);
                            EventGraphic = 0;
                            EventGChange(4, EventGraphic);
                            ModeForm = 25;
                            EventNextShikin = kyori;
                            EventNextShikinMode = 6;
                        }
                    }
                    // Code 9 introduces a new traveller. Only a first visit (RyokoVisit 1) shows
                    // the talk and sets KaiwaNextAction 7. Otherwise the slot is cleared with
                    // nothing shown.
                    if (EventMode[i] == 9)
                    {
                        RyokoIndex = EventSuzi;

                        if (RyokoVisit[RyokoIndex] == 1)
                        {
                            AddKaiwa("旅行組合から新しい旅人が紹介されてきました!!", 0);
                            KaiwaNextAction = 7;
                        }
                    }
                    // Code 10 is a traveller group leaving or returning. EventSuzi is a human in
                    // the group, HumanGyoretu gives the group, and GyoretuRyoko gives the
                    // traveller type. RyokoWait and EventCall[29] get fresh random waits before
                    // either branch runs.
                    if (EventMode[i] == 10)
                    {
                        // DebugCode is updated before each step that indexes a table, so its value
                        // names the last step that began.
                        DebugCode = 11000;

                        HumanIndex = EventSuzi;
                        var gyoretu = HumanGyoretu[HumanIndex];
                        DebugCode = 11001;
                        RyokoIndex = GyoretuRyoko[gyoretu];
                        RyokoWait[RyokoIndex] = 20 + Rndm(5);
                        EventCall[29] = 5 + Rndm(3);

                        // EventSuzi2 0 is a departure. The talk, drawn with the resident's face
                        // and body, appears only on a first visit, while the departure message
                        // always appears.
                        if (EventSuzi2 == 0)
                        {
                            DebugCode = 11003;

                            if (RyokoVisit[RyokoIndex] == 1)
                            {
                                HumanIndex = EventSuzi;
                                var s = LT("", TownName);
                                AddKaiwa(s, 0, 1, 14, 4, Seibetu(HumanZyumin[HumanIndex]), HumanFace[HumanIndex],
                                    HumanBody(HumanIndex));
                            }
                            DebugCode = 11005;
                            AddMessage(0, 0, LT("<0> が旅立ちました", LT(RyokoName[RyokoIndex])));
                        }
                        else if (EventSuzi2 == 1)
                        {
                            // EventSuzi2 1 is the return. AddKiso pays RyokoAddKokudaka for this
                            // traveller type, the talk names RyokoMemo[…][2], and KaiwaNextAction
                            // 1 follows the talk.
                            DebugCode = 11007;

                            ////帰還フキダシ
                            HumanIndex = EventSuzi;
                            var s = LT(
                                "ついに私達の旅の目的が達成されました!!/これもひとえに<0>のおかげさまです…!!/お礼に旅行中に発見した<1>をお城に献上いたします。",
                                TownName + "\t" + LT(RyokoMemo[RyokoIndex][2]));
                            // EventCall[18] makes the closing promise appear only on the first
                            // return of any group during the game.
                            if (EventCall[18] == 0)
                            {
                                EventCall[18] = 1;
                                s +=
                                    LT(
                                        "/今後も懐かしくなったら、たまに旅行に来るかもしれません。その際はよろしくお願いします!!");
                            }
                            AddKiso(RyokoAddKokudaka[RyokoIndex]);
                            AddKaiwa(s, 0, 1, 14, 4, Seibetu(HumanZyumin[HumanIndex]), HumanFace[HumanIndex],
                                HumanBody(HumanIndex));
                            KaiwaNextAction = 1;
                        }

                        DebugCode = 11008;
                        // Every human of the group is removed with DelHuman, and then the group is
                        // disabled. The group is looked up through HumanGyoretu[HumanIndex] on
                        // each pass of the loop.
                        for (var hi = 0; hi < GyoretuMax[HumanGyoretu[HumanIndex]]; hi++)
                        {
                            DebugCode = 11009;
                            DelHuman(GyoretuHuman[HumanGyoretu[HumanIndex]][hi]);
                        }
                        GyoretuEnabled[gyoretu] = 0;
                    }
                    // Code 11 ends the game. EventSuzi 0 is the warning shown one year early, and
                    // its text uses GameEndYear - 1 as the elapsed years.
                    if (EventMode[i] == 11)
                    {
                        if (EventSuzi == 0)
                        {
                            var s = LT(
                                "さて<0>年間が経過しました。|いよいよエンディングまで残すところあと1年です!!/この後はハイスコアを狙って最後の追い込みをするのも良いかもしれませんね。",
                                GameEndYear - 1);
                            AddKaiwa(s, 0);
                        }
                        else
                        {
                            var s = LT("", GameEndYear);
                            AddKaiwa(s, 30);
                            // For the ending, the talk is tied to form 30 and system save slot 11
                            // is set to 1. CheckTown refreshes totals and HiScoreSave runs, both
                            // before the clear points below are computed.
                            apdat_.sysSave_.ints[11] = 1;

                            FormX = 0;
                            FormTime = 0;
                            FormUnload = 0;
                            CheckTown();
                            HiScoreSave();
                            // Every category is zeroed first. ClearMax must be at least as long as
                            // ClearPoint.
                            for (var hi = 0; hi < ClearPoint.Length; hi++)
                            {
                                ClearPoint[hi] = 0;
                                ClearMax[hi] = 0;
                            }
                            //結果登録
                            if (Shikin <= 30000)
                            {
                                ClearPoint[0] = (int) (Shikin/1);
                            }
                            else
                            {
                                ClearPoint[0] = (int) (30000 + (Shikin - 30000)/4);
                            }
                            if (ClearPoint[0] < 0)
                            {
                                ClearPoint[0] = 0;
                            }
                            for (var hi = 0; hi < HumanMax; hi++)
                            {
                                if (HumanEnabled[hi] > 0 && HumanHome[hi] >= 0 &&
                                    KentikuMode[BillKentiku[HumanHome[hi]]] == 1)
                                {
                                    ClearMax[1]++;
                                }
                            }
                            // Each counted resident is worth 1000 points.
                            ClearPoint[1] = ClearMax[1]*1000;
                            // Only types with enable level 3 or above and KentikuMode 2 or 8
                            // count. Each one adds 300 points, and each level point adds 30, so a
                            // level-4 type adds 300 + 120.
                            for (var ki = 0; ki < KentikuMax; ki++)
                            {
                                if (KentikuEnabled[ki] >= 3)
                                {
                                    if (KentikuMode[ki] == 2 || KentikuMode[ki] == 8)
                                    {
                                        ClearMax[2]++;
                                        ClearMax[3] += KentikuLevel[ki];
                                    }
                                }
                            }
                            ClearPoint[2] = ClearMax[2]*300;
                            ClearPoint[3] = ClearMax[3]*30;
                            // Each enabled Senmon entry whose SenmonPointList value, found through
                            // SenmonPoint, is positive adds 1000 points.
                            for (var si = 0; si < SenmonMax; si++)
                            {
                                if (SenmonEnabled[si] >= 1 && SenmonPointList[SenmonPoint[si]] > 0)
                                {
                                    ClearMax[4]++;
                                }
                            }
                            ClearPoint[4] = ClearMax[4]*1000;
                            ClearMax[5] = TownKokudaka;
                            // Yield counts at 30 percent: a TownKokudaka of 50000 gives
                            // 50000*30/100 = 15000.
                            ClearPoint[5] = ClearMax[5]*30/100;
                            // For counted residents, savings add 5 points each, and having slot 2
                            // of HumanHaveCar equal to 1 adds 1000.
                            for (var hi = 0; hi < HumanMax; hi++)
                            {
                                if (HumanEnabled[hi] > 0 && HumanHome[hi] >= 0 &&
                                    KentikuMode[BillKentiku[HumanHome[hi]]] == 1)
                                {
                                    ClearMax[6] += HumanChokin[hi];
                                    if (HumanHaveCar[hi][2] == 1)
                                    {
                                        ClearMax[9]++;
                                    }
                                }
                            }
                            ClearPoint[6] = ClearMax[6]*5;
                            ClearPoint[9] = ClearMax[9]*1000;
                            for (var ki = 0; ki < KougeiMax; ki++)
                            {
                                if (KougeiEnabled[ki] >= 3)
                                {
                                    ClearMax[7]++;
                                }
                            }
                            // Each Kougei at enable level 3 or above adds 500 points.
                            ClearPoint[7] = ClearMax[7]*500;
                            for (var ri = 0; ri < RyokoMax; ri++)
                            {
                                if (RyokoEnabled[ri] > 0 && RyokoVisit[ri] > 0)
                                {
                                    ClearMax[8]++;
                                }
                            }
                            // Each enabled traveller type that has visited adds 1000 points.
                            ClearPoint[8] = ClearMax[8]*1000;
                            //最後ハイスコア
                            for (var hi = 0; hi < ClearPoint.Length; hi++)
                            {
                                // Sums every category into ClearPointTotal.
                                ClearPointTotal += ClearPoint[hi];
                            }
                        }
                    }
                    // Code 12 holds resident talks that use the resident's face and body.
                    // EventSuzi picks the talk, and EventSuzi2 is usually the human.
                    if (EventMode[i] == 12)
                    {
                        if (EventSuzi == 0)
                        {
                            HumanIndex = EventSuzi2;
                            var s = LT("", TownName);
                            AddKaiwa(s, 0, 1, 14, 4, Seibetu(HumanZyumin[HumanIndex]), HumanFace[HumanIndex],
                                HumanBody(HumanIndex));
                            // The two introductions set different follow-up actions:
                            // KaiwaNextAction 2 for this one and 3 for the craftsman introduction.
                            KaiwaNextAction = 2;
                        }
                        else if (EventSuzi == 1)
                        {
                            HumanIndex = EventSuzi2;
                            //日本語
                            var s = LT("こんにちわ。|職人をしている<0>と申します。/私たち職人は「工芸品」を扱う事ができ、今後の藩の石高アップに役立つこと間違いありません。/さっそくいくつか設計図がありますので、「ﾒﾆｭｰ」の「工芸」から制作に挑戦させて下さい。",
                                ZyuminName[HumanZyumin[HumanIndex]]);
                            AddKaiwa(s, 0, 1, 14, 4, Seibetu(HumanZyumin[HumanIndex]), HumanFace[HumanIndex],
                                HumanBody(HumanIndex));
                            KaiwaNextAction = 3;
                        }
                        else if (EventSuzi == 2)
                        {
                            //入居者募集不足
                            if (EventCall[15] == 0)
                            {
                                // EventCall[15] lets this talk appear only once, while the
                                // shortage warning message below appears every time.
                                EventCall[15] = 1;
                                var s = LT("", TownName);
                                AddKaiwa(s, 0);
                            }
                            AddMessage(0, 0, "『入居募集』が不足しています!!");
                        }
                        else if (EventSuzi == 3)
                        {
                            HumanIndex = EventSuzi2;
                            var s = LT("こんにちわ。|<0>と申します。/どうも最近働こうとしても移動できる距離に職場がありません…/わたしは<1>をしていますので、",
                                ZyuminName[HumanZyumin[HumanIndex]] + "\t" + LT(JobName[HumanJobIndex[HumanIndex]]));
                            // The hint depends on HumanJobIndex 0 to 4. Any other job gets no
                            // hint, only the closing request.
                            if (HumanJobIndex[HumanIndex] == 0)
                            {
                                s += LT("近くに畑かお城があると働いて稼げます。");
                            }
                            else if (HumanJobIndex[HumanIndex] == 1)
                            {
                                s += LT("近くに問屋かお城があると働いて稼げます。");
                            }
                            else if (HumanJobIndex[HumanIndex] == 2)
                            {
                                s += LT("近くに問屋かお城があると働いて稼げます。");
                            }
                            else if (HumanJobIndex[HumanIndex] == 3)
                            {
                                s += LT("近くにお城か畑があると働いて稼げます。");
                            }
                            else if (HumanJobIndex[HumanIndex] == 4)
                            {
                                s += LT("近くのお城がないと働いて稼げません…");
                            }
                            s += LT("/どうか今後は職場を増やしてくださると嬉しいです。");
                            AddKaiwa(s, 0, 1, 14, 4, Seibetu(HumanZyumin[HumanIndex]), HumanFace[HumanIndex],
                                HumanBody(HumanIndex));
                        }
                    }
                    // Code 13 opens ModeForm 20 for Kougei EventSuzi with human EventSuzi2. The
                    // form cursor and page are reset, and ChosenHiyou is preset to 100.
                    if (EventMode[i] == 13)
                    {
                        KougeiIndex = EventSuzi;
                        HumanIndex = EventSuzi2;
                        StatusX = 0;
                        StatusY = 0;
                        FormX = 0;
                        FormY = 0;
                        FormPageNow = 0;
                        EventGraphic = 6;
                        EventGChange(4, EventGraphic);
                        ChosenHiyou = 100;
                        ModeForm = 20;
                    }
                    if (EventMode[i] == 14)
                    {
                        var s = LT("今年も総石高ランキングが発表されました。/");
                        // HelpTalk[5] lets the explanation of the ranking appear only the first
                        // time.
                        if (HelpTalk[5] == 0)
                        {
                            HelpTalk[5] = 1;
                            s +=
                                LT(
                                    "このランキングは全国の藩の総石高を集計したもので、上位に食い込むとさまざまなボーナスがもらえます。/なお総石高をあげるためには、建物の周りに植物を植えたり、相性の良いお店を建てると良いようです。/さて");
                        }
                        s += LT("今年の<0>の総石高を集計したところ <1>石でした。/全国ランキングは…",
                            TownName + "\t" + YEN(string.Empty, TownKokudaka));
                        // The rank falls linearly within each yield band, and anything under 5000
                        // gets 101. Examples: 80000 gives 10 - 20000*6/40000 = 7; 45000 gives 40 -
                        // 15 = 25; 20000 gives 80 - 20 = 60; 7000 gives 100 - 8 = 92.
                        var rank = 101;
                        if (TownKokudaka >= 150000)
                        {
                            rank = 1;
                        }
                        else if (TownKokudaka >= 140000)
                        {
                            rank = 2;
                        }
                        else if (TownKokudaka >= 120000)
                        {
                            rank = 3;
                        }
                        else if (TownKokudaka >= 100000)
                        {
                            rank = 4;
                        }
                        else if (TownKokudaka >= 60000)
                        {
                            // The bands meet with no gap: 99999 gives 10 - 5 = 5 just under the
                            // 100000 step, and 59999 gives 40 - 29 = 11 just under 60000.
                            rank = 10 - (TownKokudaka - 60000)*6/40000;
                        }
                        else if (TownKokudaka >= 30000)
                        {
                            rank = 40 - (TownKokudaka - 30000)*30/30000;
                        }
                        else if (TownKokudaka >= 10000)
                        {
                            rank = 80 - (TownKokudaka - 10000)*40/20000;
                        }
                        else if (TownKokudaka >= 5000)
                        {
                            rank = 100 - (TownKokudaka - 5000)*20/5000;
                        }
                        // TownRank[0] holds the result, and KaiwaNextAction 5 follows the talk.
                        TownRank[0] = rank;
                        AddKaiwa(s, 0);
                        KaiwaNextAction = 5;
                    }
                    if (EventMode[i] == 15)
                    {
                        // Code 15 is a summer programme news sheet. EventCall[25] counts how often
                        // it has run, and from the third time on Rndm gets 8 instead of 7. The
                        // pick is kept in EventCall[26], and only picks 0 and 6 set a body.
                        EventCall[25]++;
                        EventCall[26] = 0;
                        if (EventCall[25] <= 2)
                        {
                            EventCall[26] = Rndm(7);
                        }
                        else
                        {
                            EventCall[26] = Rndm(8);
                        }
                        NewsTitle = "この夏の演目";
                        var s = string.Empty;
                        if (EventCall[26] == 0)
                        {
                            s = LT("",
                                TownName);
                        }
                        else if (EventCall[26] == 6)
                        {
                            s = LT("",
                                TownName);
                        }
                        AddKaiwa(s, 0, 0, 13, 6);
                        // NewsNextMode 1 is set before the same news screen that code 4 opens.
                        NewsNextMode = 1;
                        ModeFormBack = 35;
                        ModeForm = 15;
                        ModeCaption = 5;
                    }
                    // Code 17 holds assistant talks chosen by EventSuzi. The money cases stage an
                    // amount in KaiwaNextShikin with mode 6 and announce it.
                    if (EventMode[i] == 17)
                    {
                        if (EventSuzi == 0)
                        {
                            KaiwaNextShikin = 600;
                            KaiwaNextShikinMode = 6;
                            AddKaiwa(LT(
                                "資金がだいぶ減ってしまいましたね…/しかし我が家に伝わる伝説の壺を割ったところ、<0>が入っていました!!/これを元手に更に町を発展させていきましょう。",
                                YEN(KaiwaNextShikin)), 0);
                            AddMessage(0, 0, LT("特別ボーナス +<0>", YEN(KaiwaNextShikin)));
                        }
                        else if (EventSuzi == 7)
                        {
                            // Case 7 runs only while the type at KentikuPointIndex[26] is below
                            // enable level 3. It raises that type to 3, adds one to its
                            // KentikuBillMax, stages 500 and sets KaiwaNextAction 4. Once the type
                            // is enabled, the case shows nothing.
                            if (KentikuEnabled[KentikuPointIndex[26]] < 3)
                            {
                                KentikuEnabled[KentikuPointIndex[26]] = 3;
                                KentikuBillMax[KentikuPointIndex[26]]++;
                                AddKaiwa(LT("",
                                    TownName), 0);
                                KaiwaNextShikin = 500;
                                KaiwaNextShikinMode = 6;
                                AddMessage(0, 0, LT("お城建築 援助金 +<0>", YEN(KaiwaNextShikin)));
                                KaiwaNextAction = 4;
                            }
                        }
                        else if (EventSuzi == 8)
                        {
                            KaiwaNextShikin = 300;
                            KaiwaNextShikinMode = 6;
                            AddKaiwa("なんと資金がマイナスになりました…/このままでは我が藩の先行きは真っ暗です…/しかし建物の撤去は行えますので、利益が低い建物は破壊してみるのも良いでしょう。/財政が再建されれば、きっとまた住民たちが頑張って黒字をもたらしてくれると思います!!/なお今回は特別に私の宝物のかんざしを質屋に入れてきたので、大切に使ってください。",
                                0);
                            AddMessage(0, 0, LT("かんざしの売却費用 +<0>", YEN(KaiwaNextShikin)));
                        }
                        else if (EventSuzi == 11)
                        {
                            AddKaiwa(LT("", TownName),
                                0);
                        }
                        else if (EventSuzi == 28)
                        {
                            // Case 28 counts positive SenmonPointList entries for indices below
                            // SenmonMax and picks one of three follow-ups: none, one to three, or
                            // more.
                            var subi = 0;
                            for (var si = 0; si < SenmonMax; si++)
                            {
                                if (SenmonPointList[si] > 0)
                                {
                                    subi++;
                                }
                            }
                            var s = LT("だいぶ建築できる建物が増えてきましたね。/");
                            if (subi <= 0)
                            {
                                s += LT("",
                                    TownName);
                            }
                            else if (subi <= 3)
                            {
                                s += LT("",
                                    TownName);
                            }
                            else
                            {
                                s += LT("",
                                    TownName);
                            }
                            AddKaiwa(s, 0);
                        }
                    }
                    // Code 99 shows the final talk and sets KaiwaNextAction 99.
                    if (EventMode[i] == 99)
                    {
                        AddKaiwa(LT("おつかれさまでした。|ここでLite版は終了となります。/なお製品版では年数制限なく心ゆくまでゲームが遊べ、石高もグングン伸びるんですよ。/このあと正式版のサイトにアクセスすることが出来ます。/それではまた会いましょう。"),
                            0);
                        KaiwaNextAction = 99;
                    }
                    // The slot is cleared whether or not its handler showed anything, so a code
                    // with no branch is dropped without effect.
                    EventMode[i] = 0;
                    // EventMax is recounted from the array rather than decremented, so after a
                    // handled event it equals the number of positive slots.
                    EventMax = 0;
                    for (var j = 0; j < EventMode.Length; j++)
                    {
                        if (EventMode[j] > 0)
                        {
                            EventMax++;
                        }
                    }

                    // Leaving here ensures that only one event is handled per call, even when
                    // further slots are active and the gate is still open.
                    break; //1度に1個しか処理しない
                }
            }
        }
    }
}
