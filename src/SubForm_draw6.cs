namespace form {
	using bririlin.unity.ui;
	using bririlin.common.cfg;
	public partial class SubForm : MyFormBase {
		private void _draw6(Graphics g) {
			string ua;
			int a, b, c, ub, uc, d, e;
			Font f = g.GetFont((Font)null);
			// お店の研究
			if(GameForm.ModeForm == 26)
			{
				GameForm.DrawWindow(g,214,176,11,"お店の研究");
				GameForm.DrawBox(g,20,66,220,212);
				GameForm.DrawEvent(g,30,72,GameForm.EventGraphic);
				g.SetColor(30,30,30);
				g.DrawString(LT("<0>の研究をします",LT(GameForm.KentikuName[GameForm.KentikuIndex])),120,160,2);
				g.SetColor(60,100,200);
				g.DrawString("研究費用",60,176);
				g.SetColor(30, 30, 30);
				g.DrawString(YEN((long)GameForm.KenkyuCost(0,GameForm.KentikuIndex,4)),180,176,4);
				g.SetColor(255,177,159);
				g.FillRect(70+60*GameForm.StatusX,191,40,14);
				GameView.AddTouch(g,3,70,191,40,14,983040);
				GameView.AddTouch(g,3,130,191,40,14,983041);
				g.DrawImage(GameForm.imgMain,108+60*GameForm.StatusX-1+GameForm.KeyAnimeT/6%2,194,66,0,16,10);
				g.SetColor(30,30,30);
				g.DrawString("はい",90,192,2);
				g.DrawString("いいえ",150,192,2);
			}
			// 転職会場
			if(GameForm.ModeForm == 27)
			{
				GameForm.DrawWindow(g,220,170,11,LT("<0>さん",GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
				GameForm.DrawBox(g,17,85,106,195);
				GameForm.DrawBox(g,112,85,223,173);
				g.SetColor(60,100,200);
				g.DrawString("転職先",26,70);
				g.DrawString("費用",132,70);
				b=GameForm.HumanJobIndex[GameForm.HumanIndex];
				if(GameForm.FormY+GameForm.StatusY<GameForm.ListMax) {
					GameForm.HumanJobIndex[GameForm.HumanIndex]=(sbyte)GameForm.List[GameForm.FormY+GameForm.StatusY];
					g.SetColor(30,30,30);
					g.DrawString(GameForm.JobMemo[GameForm.List[GameForm.FormY+GameForm.StatusY]],120,198,2);
				}
				GameForm.DrawHuman(g,196,166,GameForm.HumanFace[GameForm.HumanIndex],GameForm.HumanBody(GameForm.HumanIndex),6+GameForm.WalkAnime[GameForm.KeyAnimeT/6%4]);
				GameForm.HumanJobIndex[GameForm.HumanIndex]=(sbyte)b;
				for(a=0;a<4;a++) {
					g.SetColor(60,100,200);
					g.DrawImage(GameForm.imgDataIcon,120,108+a*18-10-4,16*a,0,16,16);
					g.SetColor(30,30,30);
					GameForm.DrawYen(g,168,108+18*a-11,GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a),0,1);
				}
				if(GameForm.FormY+GameForm.StatusY<GameForm.ListMax) {
					g.SetColor(30, 30, 30);
					g.DrawString(YEN(GameForm.JobHiyou[GameForm.List[GameForm.FormY+GameForm.StatusY]]),212,70,4);
					for(a=0;a<4;a++) {
						g.SetColor(60,100,200);
						g.DrawImage(GameForm.imgDataIcon,120,108+a*18-10-4,16*a,0,16,16);
						g.SetColor(30,30,30);
						GameForm.DrawYen(g,168,108+18*a-11,GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a),0,1);
						int paraBefore=GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a);
						b=GameForm.HumanJobIndex[GameForm.HumanIndex];
						GameForm.HumanJobIndex[GameForm.HumanIndex]=(sbyte)GameForm.List[GameForm.FormY+GameForm.StatusY];
						if(paraBefore<GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a)) {
							g.DrawImage(GameForm.imgMain,172,108+a*18-11,46,10,10,10);
							GameForm.DrawYen(g,212,108+18*a-11,GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a),0,1,1);
						}
						else if(paraBefore>GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a)) {
							g.DrawImage(GameForm.imgMain,172,108+a*18-11,56,10,10,10);
							GameForm.DrawYen(g,212,108+18*a-11,GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a),0,1,2);
						}
						else {
							g.DrawImage(GameForm.imgMain,172,108+a*18-11,66,10,10,10);
							GameForm.DrawYen(g,212,108+18*a-11,GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex],a),0,1);
						}
						GameForm.HumanJobIndex[GameForm.HumanIndex]=(sbyte)b;
					}
				}
				if(GameForm.StatusY!=select_-scrollValue_||GameForm.FormY!=scrollValue_) {
					scrollValue_=GameForm.FormY;
					select_=GameForm.StatusY+scrollValue_;
				}
				g.SetColor(30,30,30);
				for(a=0;a<5;a++) {
					if(GameForm.FormY+a<GameForm.ListMax) {
						if(GameForm.HumanJobIndex[GameForm.HumanIndex]==GameForm.List[GameForm.FormY+a]) {
							g.SetColor(168,255,168);
							g.FillRect(24-1,90+19*(1+a)-12-2-1,76,18);
						}
						g.SetColor(255,245,255);
						g.FillRect(24,90+19*(1+a)-12-2,74,16);
						GameView.AddTouch(g,11,24,90+19*(1+a)-12-2,74,16,131072|scrollValue_+a,TouchOption.Create(16).Margin(20,20,0,0));
						if(GameForm.StatusY==a) {
							g.SetColor(255,177,159);
							g.FillRect(24,90+19*(1+a)-14,74,16);
						}
						g.SetColor(60,100,200);
						g.DrawString(GameForm.JobName[GameForm.List[GameForm.FormY+a]],26,90+19*(1+a)-12);
						if(GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.List[GameForm.FormY+a]]>0) {
							g.SetColor(30,30,30);
							g.DrawImage(GameForm.imgMain,72,90+19*(1+a)-12+2,77,10,13,10);
							g.DrawImage(GameForm.imgMain,86,90+19*(1+a)-12+1,131+10*GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.List[GameForm.FormY+a]],
								20+GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.List[GameForm.FormY+a]]/5*12,10,12);
						}
						else {
							g.SetColor(30,30,255);
							g.DrawString("初",90,90+19*(1+a)-12,4);
						}
					}
				}
				g.DrawImage(GameForm.imgMain,96-GameForm.KeyAnimeT/5%3,90+19*(1+GameForm.StatusY)-14+3,66,0,16,10);
				c=170;
				d=168;
				e=38;
				if(GameForm.FormY+GameForm.StatusY<GameForm.ListMax) {
					GameForm.DrawFukidashi(g,c,d+25,e,0,0);
				}
			}
			// 工芸品
			if(GameForm.ModeForm == 28)
			{
				if(GameForm.ItemHuman>=0) {
					GameForm.DrawWindow(g,214,176,11,GameForm.Seibetu(GameForm.HumanZyumin[GameForm.ItemHuman]));
				}
				else if(GameForm.ItemBill>=0) {
					GameForm.DrawWindow(g,214,176,11,LT(GameForm.KentikuName[GameForm.BillKentiku[GameForm.ItemBill]])+" "+GameForm.BillName[GameForm.ItemBill]);
				}
				GameForm.DrawBox(g,20,66,220,212);
				int baseX=30,baseY=72;
				g.DrawImage(GameForm.imgEvent[0],baseX+0,baseY+0,0,0,180,80);
				g.DrawImage(GameForm.imgEffect[1],baseX+90-43+0,baseY+2,60,0,25,76);
				g.DrawImage(GameForm.imgEffect[1],baseX+90-43+19,baseY+2,66,0,19,76);
				g.DrawImage(GameForm.imgEffect[1],baseX+90-43+38,baseY+2,66,0,19,76);
				g.DrawImage(GameForm.imgEffect[1],baseX+90-43+57,baseY+2,66,0,19,76);
				g.DrawImage(GameForm.imgEffect[1],baseX+90-43+86-25,baseY+2,66,0,25,76);
				g.SetClip(baseX+90-43+5,baseY+2+3,76,69);
				int kentiku=0;
				if(GameForm.ItemHuman>=0) {
					kentiku=GameForm.BillKentiku[GameForm.HumanHome[GameForm.ItemHuman]];
				}
				else if(GameForm.ItemBill>=0) {
					kentiku=GameForm.BillKentiku[GameForm.ItemBill];
				}
				int offsetX=0;
				int offsetY=0;
				if(GameForm.KentikuKatati[kentiku]==1) {
					offsetX=15;
					offsetY=5;
				}
				else if(GameForm.KentikuKatati[kentiku]==2) {
					offsetX=-15;
					offsetY=5;
				}
				else if(GameForm.KentikuKatati[kentiku]==3) {
					offsetY=5;
				}
				GameForm.DrawBillSample(g,90+offsetX,116+offsetY,kentiku);
				if(GameForm.ItemHuman>=0) {
					GameForm.DrawHuman(g,134,116,GameForm.HumanFace[GameForm.ItemHuman],GameForm.HumanBody(GameForm.ItemHuman),
						3+GameForm.WalkAnime[GameForm.KeyAnimeT/6%4]);
				}
				g.ClearClip();
				g.SetClip(baseX,baseY,180,80);
				int[] dropY=new int[] {
					3, 6, 9, 12,
					15, 18, 21, 24, 27, 30, 33, 36, 39, 42,
					44, 46, 48, 50, 51, 52, 53 };
				b=GameForm.FormTime;
				if(b>=dropY.Length-1) {
					b=dropY.Length-1;
				}
				if(GameForm.FormTime<20) {
					g.DrawImage(GameForm.imgDataIcon2,113,baseY-15+dropY[b],
						16*(GameForm.KougeiGraph[GameForm.KougeiIndex]%14),16*(GameForm.KougeiGraph[GameForm.KougeiIndex]/14),16,16);
				}
				if(GameForm.FormTime==20) {
					GameForm.SoundPlay(1,0);
				}
				if(GameForm.FormTime>=18&&GameForm.FormTime-18<28) {
					GameForm.DrawHanabi(g,120,120,GameForm.FormTime-18,2);
				}
				g.ClearClip();
				if(GameForm.EventGraphMode==2) {
					GameForm.DrawYorokobi(g,baseX+3,baseY+46,7,0,GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g,baseX+3+20,baseY+46-1,5,0,GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g,baseX+180-20,baseY+46,0,0,GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g,baseX+180-20-20,baseY+46-1,2,0,GameForm.KeyAnimeT);
				}
				else if(GameForm.EventGraphMode==3) {
					GameForm.DrawYorokobi(g,baseX+3,baseY+46,7,2,GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g,baseX+3+20,baseY+46-1,5,2,GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g,baseX+180-20,baseY+46,0,2,GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g,baseX+180-20-20,baseY+46-1,2,2,GameForm.KeyAnimeT);
				}
				if(GameForm.FormTime-18<14) {
					g.SetColor(30,30,30);
					g.DrawString(LT("<0>を使用",LT(GameForm.KougeiName[GameForm.KougeiIndex])),120,176,2);
				}
				if(GameForm.FormTime>50) {
					int effectCount=0;
					if(GameForm.KougeiUseHanbai!=0) {
						effectCount++;
					}
					for(a=0;a<4;a++) {
						if(GameForm.KougeiUsePara[a]!=0) {
							effectCount++;
						}
					}
					if(GameForm.KougeiUseKokudaka!=0) {
						effectCount++;
					}
					int line=0;
					int lineY=188;
					if(effectCount==1) {
						lineY=188;
					}
					else if(effectCount==2) {
						lineY=180;
					}
					else if(effectCount>=3) {
						lineY=172;
					}
					if(effectCount==0) {
						g.SetColor(30,30,30);
						g.DrawString("特に効果がありませんでした…",120,lineY-12,2);
					}
					if(GameForm.ItemHuman>=0) {
						if(GameForm.KougeiUseHanbai!=0) {
							g.SetColor(30,30,255);
							g.DrawString(LT("財布の中身が <0>アップ!!",YEN(GameForm.KougeiUseHanbai)),120,lineY+16*line-12,2);
							line++;
						}
					}
					else if(GameForm.ItemBill>=0) {
						if(GameForm.KougeiUseHanbai!=0) {
							g.SetColor(30,30,255);
							g.DrawString(LT("最大商品価格が <0>アップ!!",YEN(GameForm.KougeiUseHanbai)),120,lineY+16*line-12,2);
							line++;
						}
					}
					for(a=0;a<4;a++) {
						if(GameForm.KougeiUsePara[a]!=0) {
							g.SetColor(30,30,255);
							g.DrawString(LT("<0>が <1>アップしました!!",LT(GameForm.ParaName[a])+"\t"+GameForm.KougeiUsePara[a]),120,lineY+16*line-12,2);
							line++;
						}
					}
					if(GameForm.KougeiUseKokudaka!=0) {
						g.SetColor(30,30,255);
						g.DrawString(LT("石高が <0>アップしました!!",GameForm.KougeiUseKokudaka),120,lineY+16*line-12,2);
						line++;
					}
					if(GameForm.ItemHuman>=0) {
						if(GameForm.FormTime>70&&effectCount>0) {
							GameForm.DrawFukidashi(g,120+22,92+20,12,0,0);
						}
					}
					GameForm.FormUnload=1;
				}
				if(GameForm.FormUnload==1&&GameForm.KeyAnimeT/8%2==0) {
					g.DrawImage(GameForm.imgMain,208,213,60,0,6,3);
				}
				GameView.AddTouch(2);
			}
			// 年貢
			if(GameForm.ModeForm == 29)
			{
				GameForm.DrawWindow(g,220,170,11,"年貢収入");
				GameForm.DrawBox(g,17,85,219,195);
				if(GameForm.StatusY!=select_-scrollValue_||GameForm.FormY!=scrollValue_) {
					scrollValue_=GameForm.FormY;
					select_=GameForm.StatusY+scrollValue_;
				}
				GameView.AddTouch(g,12,220,85,3,110,262144,TouchOption.Create(GameForm.ListMax,3,131072).Flag(4));
				g.SetColor(60,100,200);
				g.DrawString("住宅の種類",28,70);
				int humanCount=0;
				int income=0;
				for(a=0;a<3;a++) {
					if(GameForm.FormY+a<GameForm.ListMax) {
						int drawn=0;
						income=0;
						for(b=0;b<GameForm.HumanMax;b++) {
							if(GameForm.HumanEnabled[b]>0&&GameForm.HumanHome[b]>=0
								&&GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[b]]]==1
								&&GameForm.BillKentiku[GameForm.HumanHome[b]]==GameForm.List[GameForm.FormY+a])
							{
								income+=GameForm.CallHumanKokudaka(b)*GameForm.KentikuShort[GameForm.List[GameForm.FormY+a]][0]/100;
								if(drawn<6) {
									g.SetClip(0,106+16*(a*2+0)-15,240,17);
									GameForm.DrawHuman(g,118+drawn*16,106+16*(a*2+0)-15,GameForm.HumanFace[b],GameForm.HumanBody(b),3);
									g.ClearClip();
								}
								drawn++;
								humanCount++;
							}
						}
						g.SetColor(60,100,200);
						g.DrawString(LF("11,-2,+1"),"▼"+LT(GameForm.KentikuName[GameForm.List[GameForm.FormY+a]]),28,106+16*(a*2+0)-12);
						g.SetColor(30, 30, 30);
						g.DrawString(LF("11,,+1"),LT("石高の <0>%",GameForm.KentikuShort[GameForm.List[GameForm.FormY+a]][0]),110,106+16*(a*2+1)-12,4);
						g.DrawString(LF("11,,+1"),"=",158,106+16*(a*2+1)-12,4);
						g.DrawString(LF("11,,+1"),LT("<0>人",GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormY+a]]]),140,106+16*(a*2+1)-12,4);
						g.DrawString(LF("11,,+1"),YEN(income),212,106+16*(a*2+1)-12,4);
					}
				}
				g.SetColor(30, 30, 30);
				g.DrawString("収入額",210,70,4);
				g.DrawString(LT("",humanCount),28,198);
				g.DrawString(YEN(GameForm.NenguTotal),212,198,4);
			}
			// エンディング
			if(GameForm.ModeForm == 30)
			{
				GameForm.DrawWindow(g,220,170,11,"エンディング");
				GameForm.DrawBox(g,17,85,219,195);
				GameView.AddTouch(g,12,220,67,3,130,1048576,TouchOption.Create(1,1,0).Flag(2));
				int revealHeight=0;
				revealHeight=GameForm.FormTime*3;
				if(revealHeight>=135) {
					revealHeight=135;
					GameForm.FormUnload=1;
				}
				if(GameForm.FormX==0) {
					g.SetColor(60,100,200);
					g.DrawString("ｸﾘｱﾎﾟｲﾝﾄ計算 その1",120,70,2);
					g.SetClip(0,93-1,240,revealHeight);
					g.SetColor(60,100,200);
					g.DrawString(LT("最終資金")+" "+YEN(GameForm.Shikin),28,93+1);
					g.DrawString("住民数",28,93+33);
					g.DrawString("建物数",28,93+49);
					g.DrawString("お店合計ﾚﾍﾞﾙ",28,93+65);
					g.DrawString("横丁発見",28,93+81);
					g.DrawString("小計",28,93+105);
					g.SetColor(30, 30, 30);
					g.DrawString("=",146,93+17,4);
					g.DrawString(LT("<0>人",GameForm.ClearMax[1])+" =",146,93+33,4);
					g.DrawString(LT("<0>種",GameForm.ClearMax[2])+" =",146,93+49,4);
					g.DrawString(GameForm.ClearMax[3]+" =",146,93+65,4);
					g.DrawString(LT("<0>種",GameForm.ClearMax[4])+" =",146,93+81,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[0])+"点",212,93+17,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[1])+"点",212,93+33,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[2])+"点",212,93+49,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[3])+"点",212,93+65,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[4])+"点",212,93+81,4);
					g.DrawString(YENP(GameForm.ClearPoint[0]+GameForm.ClearPoint[1]+GameForm.ClearPoint[2]+GameForm.ClearPoint[3]+GameForm.ClearPoint[4])+"点",128,93+105,4);
					g.SetColor(255,177,159);
					g.FillRect(222-56,197-0,46,14);
					g.DrawImage(GameForm.imgMain,210+GameForm.KeyAnimeT/6%2,199,66,0,16,10);
					g.SetColor(30, 30, 30);
					g.DrawString("次へ >>",222-54,197-0+1);
				}
				else if(GameForm.FormX==1) {
					g.SetColor(60,100,200);
					g.DrawString("ｸﾘｱﾎﾟｲﾝﾄ計算 その2",120,70,2);
					g.SetClip(0,93-1,240,revealHeight);
					g.SetColor(60,100,200);
					g.DrawString("総石高",28,93+1);
					g.DrawString("住民の財布",28,93+33);
					g.DrawString("白馬の数",28,93+49);
					g.DrawString("工芸品",28,93+65);
					g.DrawString("訪れた旅行者",28,93+81);
					g.DrawString("合計",28,93+105);
					g.SetColor(30, 30, 30);
					g.DrawString(LT("<0>石",YEN("",GameForm.ClearMax[5]))+" =",146,93+17,4);
					g.DrawString(YEN(GameForm.ClearMax[6])+" =",146,93+33,4);
					g.DrawString(LT("<0>体",YEN(GameForm.ClearMax[9]))+" =",146,93+49,4);
					g.DrawString(LT("<0>個",GameForm.ClearMax[7])+" =",146,93+65,4);
					g.DrawString(LT("<0>組",GameForm.ClearMax[8])+" =",146,93+81,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[5])+"点",212,93+17,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[6])+"点",212,93+33,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[9])+"点",212,93+49,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[7])+"点",212,93+65,4);
					g.DrawString(" "+YENP(GameForm.ClearPoint[8])+"点",212,93+81,4);
					g.DrawString(YENP(GameForm.ClearPointTotal)+"点",128,93+105,4);
					g.SetColor(255,177,159);
					g.FillRect(222-86,197-0,76,14);
					g.DrawImage(GameForm.imgMain,210+GameForm.KeyAnimeT/6%2,199,66,0,16,10);
					g.SetColor(30, 30, 30);
					g.DrawString("おつかれさま",222-48,197-0+1,2);
				}
				g.ClearClip();
				GameView.AddTouch(2);
			}
			// 名前の入力
			if(GameForm.ModeForm == 31)
			{
				if(GameForm.FormX==0) {
					GameForm.DrawWindow(g,214,182,11,"はじめから");
				}
				if(GameForm.FormX==1) {
					if(GameForm.StatusY==0) {
						GameForm.DrawWindow(g,214,182,11,"上下で移動 決定で名前変更");
					}
					else if(GameForm.StatusY==1) {
						GameForm.DrawWindow(g,214,182,11,"決定で名前を変更");
					}
					else if(GameForm.StatusY==2) {
						GameForm.DrawWindow(g,214,182,11,"左右ボタンで性別を変更");
					}
					else if(GameForm.StatusY==3) {
						GameForm.DrawWindow(g,214,182,11,"左右ボタンで 顔 を変更");
					}
					else if(GameForm.StatusY==4) {
						GameForm.DrawWindow(g,214,182,11,"決定でゲーム開始");
					}
				}
				GameForm.DrawBox(g,20,63,220,202);
				g.SetColor(188,157,70);
				g.FillRect(30,83,180,53);
				g.DrawImage(GameForm.imgEvent[2],30,84,0,20,180,51);
				if(GameForm.FormX==0) {
					g.SetClip(31,85,178,49);
					if(GameForm.StatusY==0) {
						GameForm.DrawYorokobi(g,156,100,5,2,0);
						GameForm.DrawYorokobi(g,180,100,0,2,0);
						GameForm.DrawHuman(g,40,102,53,51,3);
						GameForm.DrawHuman(g,54,102,29,51,302);
						GameForm.DrawHuman(g,100,102,11,0,300);
					}
					else if(GameForm.StatusY==1) {
						GameForm.DrawHuman(g,40,103,39,0,190);
						GameForm.DrawYorokobi(g,116,101,1,2,0);
						GameForm.DrawHuman(g,182,102,53,51,6);
						GameForm.DrawHuman(g,146,102,0,0,303);
						GameForm.DrawHuman(g,80,102,11,0,127);
					}
					else if(GameForm.StatusY==2) {
						GameForm.DrawHuman(g,36,102,102,0,3);
						GameForm.DrawYorokobi(g,63,99,0,2,0);
						GameForm.DrawHuman(g,90,104,80,0,276);
						GameForm.DrawHuman(g,150,104,116,0,301);
						GameForm.DrawHuman(g,168,102,106,29,6);
						GameForm.DrawHuman(g,186,102,112,33,6);
						GameForm.DrawHuman(g,204,102,53,51,6);
					}
					g.ClearClip();
					g.SetColor(60,100,200);
					g.DrawString("マップ選択",30+14,69-0-1);
					g.DrawString("ｸﾘｱﾎﾟｲﾝﾄ",208,69-0-1,4);
					g.SetColor(255,177,159);
					g.FillRect(222-192,190-29+18*GameForm.StatusY-13-4,180,14);
					g.DrawImage(GameForm.imgMain,209-GameForm.KeyAnimeT/5%3,190-29+18*GameForm.StatusY-13+2-4,66,0,16,10);
					for(a=0;a<3;a++) {
						g.SetColor(30, 30, 30);
						g.DrawString(1+a+"."+LT(GameForm.MapFieldName[a]),32,190-29+18*a-12-4);
						if(GameForm.MapFieldClear[a]==0) {
							g.SetColor(255,30,30);
							g.DrawString("未ｸﾘｱ ",208,190-29+18*a-12-4,4);
						}
						else {
							g.DrawImage(GameForm.imgDataIcon,222-100,190-29+18*a-15+1-4,129-15*GameForm.MapFieldToro[a],77,15,15);
							g.SetColor(30, 30, 30);
							g.DrawString(YENP(GameForm.MapFieldClear[a])+"点",208,190-29+18*a-12-4,4);
						}
						GameView.AddTouch(g,11,222-192,190-29+18*a-13-4,180,14,131072|a,TouchOption.Create(16).Margin(20,20,1,1));
						if(Config.TRIAL_VERSION) {
							g.SetColor(60,100,200);
							g.DrawString("このLite版では一番上の",120,161+4,2);
							g.DrawString(LT("｢<0>｣をお楽しみ頂けます",LT(GameForm.MapFieldName[GameForm.List[GameForm.FormY+a]])),120,161+20,2);
							break;
						}
					}
					g.SetColor(60,100,200);
					g.DrawString(GameForm.MapFieldMemo[GameForm.StatusY],120,205,2);
				}
				else if(GameForm.FormX==1) {
					g.SetColor(60,100,200);
					g.DrawString(LF("11,-27,+1"),"藩の名前",56,68);
					g.DrawString(LF("11,-15,+1"),"第一移住者",44,141);
					g.DrawString(LF("11,-27,+1"),"性別変更",56,162);
					g.DrawString(LF("11,-27,+1"),"顔を変更",56,183);
					GameForm.DrawFukidashi(g,120,103,16,0,0);
					GameForm.DrawHuman(g,112,104,GameForm.ZyuminFace[0],GameForm.ZyuminSeibetu[0],3+GameForm.WalkAnime[GameForm.KeyAnimeT/6%4]);
					g.SetColor(255,177,159);
					if(GameForm.StatusY==0) {
						g.FillRect(110,67,100,14);
						g.DrawImage(GameForm.imgMain,209-GameForm.KeyAnimeT/5%3,69,66,0,16,10);
					}
					else if(GameForm.StatusY==1) {
						g.FillRect(110,139,100,14);
						g.DrawImage(GameForm.imgMain,209-GameForm.KeyAnimeT/5%3,141,66,0,16,10);
					}
					else if(GameForm.StatusY==2) {
						g.FillRect(130,160,60,14);
						g.DrawImage(GameForm.imgMain,209-GameForm.KeyAnimeT/5%3,162,66,0,16,10);
					}
					else if(GameForm.StatusY==3) {
						g.FillRect(130,181,60,14);
						g.DrawImage(GameForm.imgMain,209-GameForm.KeyAnimeT/5%3,183,66,0,16,10);
					}
					else if(GameForm.StatusY==4) {
						g.FillRect(70,205,100,14);
						g.DrawImage(GameForm.imgMain,169-GameForm.KeyAnimeT/5%3,207,66,0,16,10);
					}
					g.SetColor(255,177,159);
					GameForm.DrawFillTouch(g,110,67,100,14,GameForm.KeyAnimeT);
					GameForm.DrawFillTouch(g,110,139,100,14,GameForm.KeyAnimeT);
					GameView.AddTouch(g,3,110,64,100,14,131072);
					GameView.AddTouch(g,3,110,139,100,14,131073);
					GameView.AddTouch(g,3,130,160,60,14,131074);
					GameView.AddTouch(g,28,121-GameForm.KeyAnimeT/6%3,163,0,8,131074,TouchOption.Create().ExtendValues(65552).Margin(45,25,15,15));
					GameView.AddTouch(g,27,193+GameForm.KeyAnimeT/6%3,163,0,8,131074,TouchOption.Create().ExtendValues(65554).Margin(25,45,15,15));
					GameView.AddTouch(g,3,130,181,60,14,131075);
					GameView.AddTouch(g,28,121-GameForm.KeyAnimeT/6%3,184,0,8,131075,TouchOption.Create().ExtendValues(65552).Margin(45,25,15,15));
					GameView.AddTouch(g,27,193+GameForm.KeyAnimeT/6%3,184,0,8,131075,TouchOption.Create().ExtendValues(65554).Margin(25,45,15,15));
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.TownName,160,68,2);
					g.DrawString(GameForm.ZyuminNewName[GameForm.ZyuminSeibetu[0]],160,140,2);
					if(GameForm.ZyuminSeibetu[0]==0) {
						g.DrawString("男性",160,161,2);
					}
					else {
						g.DrawString("女性",160,161,2);
					}
					g.DrawString(LT("その <0>",GameForm.SetFaceIndex+1),160,182,2);
					g.SetColor(30, 30, 30);
					g.DrawString("ゲームを開始する",120,206,2);
					GameView.AddTouch(g,2,70,205,100,14,131076,TouchOption.Create());
				}
			}
			// 歴史グラフ
			if(GameForm.ModeForm == 32)
			{
				GameForm.DrawWindow(g,220,170,11,LT("<0> 年間推移",GameForm.TownName));
				GameForm.DrawBox(g,17,85,219,195);
				GameView.AddTouch(g,1,20-GameForm.KeyAnimeT/4%3,53,apdat_.resCom_.seb[0],3,16);
				GameView.AddTouch(g,1,220+GameForm.KeyAnimeT/4%3,53,apdat_.resCom_.seb[0],1,18);
				g.SetColor(60,100,200);
				if(GameForm.TownKakoKokudaka[GameForm.StatusX]>0) {
					GameForm.DrawYen(g,204,72,GameForm.TownKakoKokudaka[GameForm.StatusX],0,1,3);
				}
				int maxKokudaka=1;
				int maxUriage=1;
				for(a=0;a<GameForm.TownKakoKokudaka.Length;a++) {
					if(maxKokudaka<GameForm.TownKakoKokudaka[a]) {
						maxKokudaka=GameForm.TownKakoKokudaka[a];
					}
					if(maxUriage<GameForm.TownKakoUriage[a]) {
						maxUriage=GameForm.TownKakoUriage[a];
					}
				}
				g.SetColor(159,189,255);
				g.FillRect(38,100,163,1);
				g.FillRect(38,140,163,1);
				g.FillRect(38,180,163,1);
				g.SetColor(220,235,255);
				g.FillRect(38,120,163,1);
				g.FillRect(38,160,163,1);
				for(a=0;a<GameForm.TownKakoKokudaka.Length;a++) {
					GameView.AddTouch(g,29,194-a*11,100,7,80,983040|a,TouchOption.Create().Margin(2,2,15,35));
					g.SetColor(30,255,30);
					b=80*GameForm.TownKakoKokudaka[a]/maxKokudaka;
					g.DrawImage(GameForm.imgMain,194-a*11,180-b,123,10,7,b);
					if(GameForm.TownKakoUriage[a]>0) {
						c=80*GameForm.TownKakoUriage[a]/maxUriage;
						g.SetColor(30, 30, 255);
						g.FillRect(194-a*11+2,179-c,3,3);
						g.SetColor(255,255,255);
						g.FillRect(194-a*11+2+1,179-c+1,1,1);
					}
				}
				for(a=0;a<GameForm.TownKakoKokudaka.Length;a++) {
					g.SetColor(30,64,255);
					if(a<GameForm.TownKakoKokudaka.Length-1&&GameForm.TownKakoUriage[a+1]!=0) {
						g.DrawLine(194-a*11+2+1,179-80*GameForm.TownKakoUriage[a]/maxUriage+1,
							(194-(a+1)*11)+2+1,179-80*GameForm.TownKakoUriage[a+1]/maxUriage+1,2);
					}
				}
				g.DrawImage(GameForm.imgMain,195-GameForm.StatusX*11,84-GameForm.KeyAnimeT/4%3,131,0,10,16);
				g.DrawImage(GameForm.imgMain,194-GameForm.StatusX*11-1,183+GameForm.KeyAnimeT/5%3,82,4,8,4);
				g.DrawImage(GameForm.imgDataIcon,32,68,53,58,15,15);
				g.SetColor(30, 30, 30);
				g.FillRect(51,68+4,9,9);
				g.DrawImage(GameForm.imgMain,52,68+5,123,10,7,7);
				g.SetColor(60,100,200);
				if(GameForm.StatusX==0) {
					g.DrawString("現在の総石高",68,68+2);
				}
				else if(GameForm.StatusX==1) {
					g.DrawString("去年の総石高",68,68+2);
				}
				else {
					g.DrawString(LT("<0>年前の総石高",GameForm.StatusX+1),68,68+2);
				}
				g.SetColor(30,30,255);
				g.FillRect(52,203+1,3,3);
				g.SetColor(30,30,255);
				g.FillRect(60,203+1,3,3);
				g.SetColor(30,30,255);
				g.FillRect(53,203+0+2,7,1);
				g.DrawString("店売上(折れ線)",68,196+2);
				g.SetColor(30, 30, 30);
				if(GameForm.TownKakoUriage[GameForm.StatusX]==0) {
					if(Jp()) {
						g.DrawString("--両",222-14,197-0+1,4);
					}
					else {
						g.DrawString("--G",222-14,197-0+1,4);
					}
				}
				else {
					g.DrawString(YEN(GameForm.TownKakoUriage[GameForm.StatusX]),222-14,197-0+1,4);
				}
				GameForm.DrawYorokobi(g,24,177+1,1,2,0);
			}
			// 旅行者記録
			if(GameForm.ModeForm == 33)
			{
				int ryokoIndex=0;
				ryokoIndex=GameForm.List[GameForm.StatusX];
				GameForm.DrawWindow(g,220,170,11,LT("旅客名簿")+" "+(GameForm.StatusX+1)+"/"+GameForm.ListMax);
				GameForm.DrawBox(g,17,85,219+4,195);
				GameView.AddTouch(g,1,24-GameForm.KeyAnimeT/4%3,53,apdat_.resCom_.seb[0],3,16);
				GameView.AddTouch(g,1,214+GameForm.KeyAnimeT/4%3,53,apdat_.resCom_.seb[0],1,18);
				g.SetColor(30, 30, 30);
				g.DrawString(LT("訪問  <0>回",GameForm.RyokoVisit[ryokoIndex]),210,70,4);
				g.SetColor(215,187,156);
				g.FillRect(28+1,92+2,85+2,53+2);
				g.SetClip(28+1+1,92+2+1,85,53);
				g.DrawImage(GameForm.imgEvent[0],28+1+1,92+2+1,34,20,85,53);
				int spacing=22;
				if(GameForm.RyokoZyuminMax[ryokoIndex]>=4) {
					spacing=19;
				}
				for(a=0;a<GameForm.RyokoZyuminMax[ryokoIndex];a++) {
					GameForm.DrawHuman(g,84-a*spacing,114,GameForm.ZyuminFace[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[ryokoIndex][a]]],
						GameForm.ZyuminBody[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[ryokoIndex][a]]],
						3+GameForm.WalkAnime[(GameForm.KeyAnimeT+5*a)/6%4]);
				}
				g.ClearClip();
				int leaderHuman=-1;
				for(a=0;a<GameForm.HumanMax;a++) {
					if(GameForm.HumanEnabled[a]>0&&GameForm.HumanGyoretu[a]>=0&&GameForm.GyoretuEnabled[GameForm.HumanGyoretu[a]]>0
							&&GameForm.GyoretuHuman[GameForm.HumanGyoretu[a]][0]==a
							&&GameForm.GyoretuRyoko[GameForm.HumanGyoretu[a]]==ryokoIndex) {
						leaderHuman=a;
					}
				}
				g.SetColor(60,100,200);
				g.DrawString(LF("11,-10,+1"),"財布",120+14,109+4-1);
				g.DrawString(LF("11,-10,+1"),"達成",120+14,125+4-1);
				if(GameForm.RyokoVisit[ryokoIndex]==0) {
					g.SetColor(100,100,100);
					g.DrawString("？？？？？？？",30,70);
					g.SetColor(100,100,100);
					g.DrawString("？？？？",172,96,2);
				}
				else {
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.RyokoName[ryokoIndex],30,70);
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.ZyuminName[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[ryokoIndex][0]]],172,96,2);
				}
				g.SetColor(30, 30, 30);
				g.DrawString(LF("11,,+1"),YEN(GameForm.RyokoChokin[ryokoIndex]),222-12,109+4-1,4);
				g.DrawImage(GameForm.imgMain,134,143,0,42,76,6);
				if(GameForm.RyokoManzokuNow[ryokoIndex]==0) {
					g.DrawString(LF("11,,+1"),"--%",222-12,127+1,4);
				}
				else {
					b=GameForm.RyokoManzokuNow[ryokoIndex]*76/GameForm.RyokoManzokuMax[ryokoIndex];
					g.DrawImage(GameForm.imgMain,134,143,0,48,b,6);
					if(b>=GameForm.RyokoManzokuNow[ryokoIndex]*100/GameForm.RyokoManzokuMax[ryokoIndex]) {
						g.SetColor(30,30,255);
					}
					else {
						g.SetColor(30, 30, 30);
					}
					g.DrawString(LF("11,,+1"),GameForm.RyokoManzokuNow[ryokoIndex]*100/GameForm.RyokoManzokuMax[ryokoIndex]+"%",222-12,127+1,4);
				}
				g.DrawImage(GameForm.imgMain,210,143,0,42,1,6);
				GameForm.AddKaiwa_Ryokyaku(GameForm.RyokoMemo[ryokoIndex][0],0,0,15,2,"",-1,-1);
				g.DrawString(GameForm.KaiwaLine[0],28+2,92+67);
				g.DrawString(GameForm.KaiwaLine[1],28+2,92+67+16);
				if(leaderHuman>=0) {
					GameForm.DrawFukidashi(g,92,112,59,0,0);
					g.SetColor(30,30,255);
					g.DrawString("決定で旅行者に移動します",120+50,320,2);
					GameView.AddTouch(2,TouchOption.Create(2));
				}
				else {
					g.SetColor(60,100,200);
					g.DrawString("他の藩を旅行中です",120,198,2);
				}
			}
		}
	} // SubForm
} // form
