/*
 * Translates a fixed set of Unity UI labels and dropdown options between sixteen languages by
 * matching their current text against a table of phrase arrays. Each textN array holds one phrase
 * with one entry per Language value. Field initializers fill the arrays, and the fill methods, run
 * from Awake, then overwrite most language slots in place. Reflection then gathers text1 through
 * text88 into wordList. Start restores the language saved in PlayerPrefs, writing English on first
 * run, and Update reapplies whenever the public language field differs from oldLanguage.
 * SetLanguage routes each element by tag or component, then saves the language and records it as
 * oldLanguage, the column later lookups search.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.Reflection;

/// <summary>
/// One instance owns the phrase table and two pieces of state, language and oldLanguage, which
/// together with LocalizedElements are all a language switch needs. Both SetLanguage overloads and
/// SetPPLanguageDelayed end in SetLanguage(Language). That method is the one place where labels,
/// the saved PlayerPrefs value and oldLanguage change together.
/// </summary>
public class OVLanguageChanger : MonoBehaviour {

	/// <summary>
	/// The order of these values is the slot order of every textN array, since (int)Language picks
	/// the entry: English is 0, Dutch 11 and Thai 15. Inserting or reordering values would shift
	/// every slot. Renaming one would change the string SetLanguage stores in PlayerPrefs and
	/// getLanguageForPP compares against, so a name saved earlier would no longer be recognised.
	/// </summary>
	public enum Language{English, French, Italian, German, Spanish, Czech, Polish, Portuguese, PortugueseBrazil, Russian, Turkish, Dutch, Chinese, Japanese, Korean, Thai};
	/// <summary>
	/// Public, so it can be set in the inspector or by other scripts. A plain assignment changes no
	/// label at once. On the next frame Update sees it differ from oldLanguage and calls
	/// SetLanguage. SetLanguage also writes this field itself before touching any label.
	/// </summary>
	public Language language;
	/// <summary>
	/// The language the labels currently show in, used by setTextItem and setDropDownOptions as the
	/// column to search. It starts as English, the enum's default value, so the first SetLanguage
	/// call, from Start, reads the labels as English text. SetLanguage updates it only after every
	/// element has been handled.
	/// </summary>
	Language oldLanguage;

	/// <summary>
	/// Holds the 88 arrays text1 to text88 in order, so wordList[k] is text(k+1): wordList[4] is
	/// text5 and wordList[14] is text15. It stays null until Awake runs fillWordsList, and
	/// SetLanguage must not reach a lookup before then. The list holds the same array objects as
	/// the fields, so an entry written through a field shows through in the list.
	/// </summary>
	List<string[]> wordList;
	/// <summary>
	/// Set in the inspector. SetLanguage routes each entry by tag first (UnlockLabel, CounterLabel,
	/// LocalizeFromEnglish), and otherwise by whether it has a Text or a Dropdown component. Null
	/// entries and objects that match none of these are left alone.
	/// </summary>
	public GameObject[] LocalizedElements;

	/// <summary>
	/// Each textN array holds one phrase with exactly 16 entries in Language order, and must keep
	/// that length because it is indexed by (int)Language with no bounds check. Slot 0, English, is
	/// set only here: no fill method writes it, and setTextItemFromEnglish always matches against
	/// it. The empty Dutch to Thai slots of text1 to text9 are replaced in Awake by fillDutch
	/// through fillThai.
	/// </summary>
	string[] text1 = new string[]{"Start Game", "Démarrer jeu", "Inizia il gioco", "Spiel Starten","Empezar juego","Začít hru","Rozpocząć grę","Começar o jogo","Començar o jogo","Начать игру","Oyunu başlatmak","","","","",""};
	string[] text2 = new string[]{"level creator", "Créateur de niveau", "Creatore di livello","Level editor","Creador de nivel","Stvořitel úrovně","Twórca poziomów","Criador de nível","Criador de nível","Создатель уровня","Dúzey yaratıcısı","","","","",""};
	string[] text3 = new string[]{"community cubes", "Niveaux communautaires", "Livelli comunitari","Community Level","Niveles comunitarios","Úroveň komunity","Wspólnotowych","Nível comunitário","Nível comunitário","Уровне сообщества","Toplum dúzeyi","","","","",""};
	/// <summary>
	/// text4 and text22 share the English entry options. The lookups stop at the first array whose
	/// entry matches, so a label reading OPTIONS while English is the old language always takes its
	/// translation from text4 (German Einstellungen), never from text22.
	/// </summary>
	string[] text4 = new string[]{"options", "paramètres" ,"impostazioni" ,"Einstellungen","ajustes","nastavení","ustawienia","configurações","configurações","настройки","ayarlar","","","","",""};
	/// <summary>
	/// text5 is wordList[4], the one array setUnlockTextItem reads. Its translated entry is
	/// uppercased and placed directly in front of the helper's name with no separator, so English
	/// gives UNLOCK WITH immediately followed by that name. Any spacing must come from the name or
	/// from this entry.
	/// </summary>
	string[] text5 = new string[]{"unlock with", "déverrouiller avec" ,"sbloccare con" ,"freischalten mit","desbloquear con","Odemknutí se","odblokować z","desbloquear com","desbloquear com","отпереть с","ile kilidini","","","","",""};
	string[] text6 = new string[]{"the simple mind" , "l'esprit simple" , "La mente semplice","Der einfache Geist","la mente sencilla","prostá mysl","prosty umysł","a mente simples","a mente simples","простой ум","basit bir zihin","","","","",""};
	string[] text7 = new string[]{"the calm mind" , "l'esprit tranquille" , "calmare la mente","Der Ruhige Geist","calmar la mente","uklidňující mysl","uspokajający umysł","a mente calmante","a mente calmante","успокаивающий ум","sakinleştirici Zihin","","","","",""};
	string[] text8 = new string[]{"the bright mind" , "l'esprit intelligent" , "la mente intelligente","der helle Geist","la mente inteligente","chytrá mysl","inteligentny umysł","a mente inteligente","a mente inteligente","умный ум","akıllı Zihin","","","","",""};
	/// <summary>
	/// text1 to text9 are the arrays whose French to Turkish slots come only from these
	/// initializers, because the fill methods for slots 1 to 10 start at text10.
	/// </summary>
	string[] text9 = new string[]{"the creative mind" , "L'esprit créatif" , "La mente creativa","der kreative geist","La mente creativa","Tvůrčí mysl","Twórczy umysł","A mente criativa","A mente criativa","Творческий ум","Yaratıcı zihin","","","","",""};
	/// <summary>
	/// text10 is the first array that fillFrench through fillTurkish write. Its values here for
	/// slots 1 to 10 are replaced in Awake, as are those of every later array.
	/// </summary>
	string[] text10 = new string[]{"the clouded mind" , "l'esprit obscurci" , "la mente annebbiata","der getruebte Geist","L'Esprit obscurci","zkalená mysl","zachmurzonego umysł","a mente nublada","a mente nublada","мутный ум","bulutlu Zihin","","","","",""};
	string[] text11 = new string[]{"the aggressive mind" , "l'esprit agressif" , "la mente aggressivo","der aggressive Geist","L'Esprit agressif","agresivní mysl","agresywny umysł","a mente agressiva","a mente agressiva","агрессивный ум","agresif bir zihin","","","","",""};
	string[] text12 = new string[]{"the twisted mind" , "l'esprit tordu" , "la mente contorta","der verdrehte Verstand","L'Esprit tordu","zkroucené mysli","skręcona umysł","Da mente torcida","Da mente torcida","скрученный ум","bilgiç oldun","","","","",""};
	/// <summary>
	/// From here on the initializers also carry entries in the last five slots. fillDutch to
	/// fillThai overwrite them in Awake, so for slots 11 to 15 only the fill methods' values are
	/// shown or matched. The one exception is an array a fill method skips, as fillThai does with
	/// text75.
	/// </summary>
	string[] text13 = new string[]{"volume","le volume" , "volume" ,"Volumen" ,"Le volumen" ,"hlasitost","Tom","volume","volume","объем","Hacim","음량","ボリューム","卷","音量","Ghế sô pha"};
	string[] text14 = new string[]{"achievements", "Succès" , "Achievement","Achievements" ,"réalisations","achivementy","Osiągnięcia","feats","Conquistas","Достижения","Başarımları","업적","実績","成就","称号","รางวัล"};
	/// <summary>
	/// text15 is wordList[14]. setCounterItem reads it to build counter labels as haveValue, a
	/// space, this word uppercased, a space, then maxValue. After Awake the Chinese entry is a
	/// slash and the Korean entry a single space, so a Korean counter shows 3, then three spaces,
	/// then 10.
	/// </summary>
	string[] text15 = new string[]{"out of", "sur", "su" ,"von","de","z","z","de","de","из","/" ," " ," " ," "," ", " "};
	string[] text16 = new string[]{"back", "arrière" , "indietro" , "zurueck","arrière","zadní","z powrotem","costas","costas","назад","geri","뒤로"," バック" , "返回"," 后退"," กลับ "};
	string[] text17 = new string[]{"save", "enregistrer" , "salvare","Speichern","enregistrer","Uložit","zapisać","Salve","Salve","спасти","kayıt etmek","구하다"," 保存" , "保存"," 保存 " ," ประหยัด "};
	/// <summary>
	/// Several initializer entries carry leading or trailing spaces. sameString compares whole
	/// strings without trimming, so a space is part of the match. For the slots the fill methods
	/// rewrite, only the rewritten value counts.
	/// </summary>
	string[] text18 = new string[]{"load", "charge" , "caricare","Laden","charge","zatížení","załadować","carga","carga","нагрузка","yúk","하중"," 負荷    " , "加载    "," 载 "," ภาระ    "};
	string[] text19 = new string[]{"quit", "quitter" , "smettere","Beenden","dejar","přestat","porzucić","Sair","Sair","уволиться","çıkmak","떠나다"," 終了する        " , "放弃"," 退出  "," เลิก    "};
	string[] text20 = new string[]{"continue", "continuer" , "Continua" , "fortsetzen","continuador","pokračovat","Kontyntynuj","continuar","continuar","Продолжать","devam et","잇다"," 持続する       " , "继续"," 继续       "," ต่อ        "};
	string[] text21 = new string[]{"restart", "redémarrer" , "ricomincia" , "Neustart","redémarrer","restart","restart","reiniciar","reiniciar","перезапуск","tekrar başlat","재시작"," 再起動  " , "重新开始   ","  重新启动","   เริ่มต้นใหม่    "};
	string[] text22 = new string[]{"options", "Options" , "opzioni" , "Einstellungen","opciones","možnosti","Opcje","opções","opções","опции","seçenekleri","옵션"," オプション    " , "选项"," 选项     "," ตัวเลือก "};
	string[] text23 = new string[]{"main menu", "menu principal" , "menu principale" , "Hauptmenue","menú Principal","hlavní menu","menu główne","menu principal","menu principal","главное меню","ana menú","메인 메뉴"," メインメニュー" , "主菜单","  主菜单","  เมนูหลัก "};
	string[] text24 = new string[]{"mindcube solved!", "mindcube résolu" , "mindcube risolto" , "MindCube gelöst","mindcube résolu","mindcube vyřešit","mindcube rozwiązany","mindcube resolvido","mindcube resolvido","mindcube çoezúlmúş","mindcube çoezúlmúş","MindCube를 해결함","MindCubeを解決","MindCube解决","MindCube解决","MindCube แก้ไข"};
	string[] text25 = new string[]{"total", "total" , "totale" , "gesamt","total","celkový","całkowity","total","total","Всего","Genel Toplam","합계"," トータル " , "总  ","  合计  "," ทั้งหมด "};
	/// <summary>
	/// fillFrench and fillItalian replace entries here with shorter words; the French slot becomes
	/// prochain. Matching sees only the value left after Awake, so a French label must read
	/// prochain (any case) to be recognised, not the longer initializer text.
	/// </summary>
	string[] text26 = new string[]{"next mindcube", "prochain mindcube" , "prossimo" , "Weiter","siguiente mindcube","další mindcube","następny","Próximo","Próximo","следующий","Sonraki","다음 것"," 次" , "下一个","  下个","   ต่อไป  "};
	string[] text27 = new string[]{"try again", "réessayer" , "riprova" , "Versuch es noch einmal","tente de novo","zkus to znovu","Spróbuj ponownie","tente novamente","tente novamente","попробуй еще раз","tekrar dene","다시 시도"," 再試行する" , "再试一次"," 重试    "," ลองอีกครั้ง "};
	string[] text28 = new string[]{"ground", "sol" , "terra" , "Boden","Suelo","přízemní","ziemia","chão","chão","земля","zemin","바닥","接地","地面","  地面  "," พื้น "};
	string[] text29 = new string[]{"breaking ground", "première pelletée de terre" , "inovando" , "Bruchboden","romper sábanas","Ukázkové","Nieprzeszkodzone","inovador","inovador","нарушение заземления","kırma zemin","속보 지상"," 画期的    " , "破土动工","突破地面","   โจมตีพื้น  "};
	string[] text30 = new string[]{"fake ground", "faux sol" , "terra in testa" , "falscher Boden","sábana falsa","fake přízemní","fałszywy ziemia","chão falso","chão falso","поддельная земля","sahte zemin","가짜 지상"," 偽の地面" , "假地","假地","พื้นดินปลอม"};
	string[] text31 = new string[]{"spawn point", "point de naissance" , "punto di spawn" , "Spawnpunkt","punto de aparición","Bod zrození","tarło punkt","ponto de desova","ponto de desova","точка возрождения","doğma noktası","산란 점"," 産卵のポイント" , "重生点"," 重生点    "," จุดวางไข่ "};
	string[] text32 = new string[]{"door", "porte" , "porta" , "Tuer" ,"porte","dveře","drzwi","porta","porta","дверь","kapı","문"," ドア " , "门","   门","   ประตู "};
	string[] text33 = new string[]{"special item", "élément spécial" , "oggetto speciale" , "special item" ,"Special item","zvláštní položka","specjalna pozycja","Item especial","Item especial","специальный пункт","oezel kalem","특별 항목"," 特別項目" , "特殊项目 ","特殊项目    "," รายการพิเศษ "};
	string[] text34 = new string[]{"180 degree", "180 degrés" , "180 gradi" , "180-Grad","180 grados","180 stupňů","180 stopni","180 graus","180 graus","180 градусов","180 derecelik","180도"," 180度" , "180度"," 180度   ","180 องศา"};
	string[] text35 = new string[]{"teleporter" , "téléporteur" , "teletrasporto" , "Teleporter","teletransportador","teleport","teleporter","teleporter","teleporter","телепорт","teletaşıyıcı","텔레 포터"," テレポーター" , "传送点","传送位置  "," เคลื่อนย้ายมวลสาร"};
	string[] text36 = new string[]{"spikes", "pointes" , "picchi" , "Stacheln",  "pinchos","hroty","kolce","picos","picos","шипы","çiviler","스파이크"," スパイク" , "钉鞋    ","钉鞋      "," แหลม"};
	string[] text37 = new string[]{"fake spikes", "faux pointes" , "picchi falsi" , "Falsche Stacheln",	"pinchos en falso","falešné hroty","fałszywe kolce","picos falsos","picos falsos","поддельные шипы","sahte çiviler","가짜 스파이크"," 偽のスパイク" , "假尖峰",	"假尖峰     ","แหลมปลอม"};
	string[] text38 = new string[]{"spike ball", "balle pic" , "palla picco" , "Stachelball",	"bola spike","spike míč","kolec piłka","bola spike","bola spike","шип мяч","başak top","스파이크 볼"," スパイクボール" , "秒杀球",	"秒杀  ","   ลูกขัดขวาง"};
	string[] text39 = new string[]{"saw 2x2", "scie 2x2" , "saw 2x2" , "Saegeblatt 2x2",	"sierra 2x2","testere 2x2","testere 2x2","piła 2x2","piła 2x2","пила 2х2","2x2 - nu brş","톱 × 2"," ノコギリ2×2" , "锯2×2",	"锯2×2 ","เลื่อย 2x2 "};
	string[] text40 = new string[]{"saw 3x3", "scie 3x3" , "saw 3x3" , "Saegeblatt 3x3",	"sierra 3x3","testere 3x3","testere 3x3","piła 3x3","piła 3x3","пила 3x3","templar saw","톱 3 × 3"," ノコギリ3×3" , "锯3×3",	"锯3×3   ","เลื่อย 3x3   "};
	string[] text41 = new string[]{"saw 6x6", "scie 6x6" , "saw 6x6" , "Saegeblatt 6x6",	"sierra 6x6","testere 6x6","testere 6x6","piła 6x6","piła 6x6","пила 6x6","sebze doğramak makinesi Saw","톱 좁은","ノコギリ6×6" , "锯6×6",	"锯6×6   ","เลื่อย 6x6   "};
	string[] text42 = new string[]{"saw 10x10", "scie 10x10" , "saw 10x10" , "Saegeblatt 10x10",	"sierra 10x10","testere 10x10","testere 10x10","piła 10x10","piła 10x10","пила 10х10","testere 10x10","톱 10 × 10"," ノコギリ10×10" , "锯10×10",	"锯10×10 ","เลื่อย 10x10 "};
	string[] text43 = new string[]{"killer plant (left)", "usine de tueur (à gauche)" , "pianta assassina (a sinistra)" , "Killerpflanze (links)","plantas asesino (izquierda)","Killer zařízení (vlevo)","killer zakład (lewo)","planta assassino (à esquerda)","planta assassino (à esquerda)","киллер завод (слева)","katil bitkileri (sol)","킬러 공장 (왼쪽)"," 殺人植物（左） "," 杀人植物(左)", "杀人植物（左）","กระบวนการฆ่า (ซ้าย)"};
	string[] text44 = new string[]{"killer plant (right)", "usine de tueur (à droite)" , "pianta assassina (a destra)" , "Killerpflanze (rechts)","plantas asesino (derecha)","Killer zařízení (vpravo)","killer zakład (prawo)","planta assassino (à direita)","planta assassino (à direita)","киллер завод (справа)","katil bitkileri (sağ)" ,"킬러 공장 (오른쪽)"," 殺人植物（右） "," 杀人植物 (右 )","杀人植物（右）","กระบวนการฆ่า (ขวา)"};
	string[] text45 = new string[]{"save level", "sauvegarder niveau" , "salvare il livello" , "Level speichern","guardar nivel","uložit úroveň","zapisz poziom","salvar nível","salvar nível","сохранить уровень","aşamalı hazineye gird","레벨을 저장"," レベルを保存 " ," 保存级别 "," 保存级别"," บันทึกระดับ "};
	string[] text46 = new string[]{"load level", "charger niveau" , "caricare il livello" , "Level laden","nivel de carga","Načtěte úroveň","Załaduj poziom","nível de carga","nível de carga","загрузить уровень","yük seviyesus","비번 수준"," レベルをロードしています " , "负载水平 " , "加载水平"," ระดับการโหลด "};
	string[] text47 = new string[]{"test level", "tester niveau" , "livello di test" , "Level Testen","nivel de prueba","testovací úrovně","poziom testowy","nível de teste","nível de teste","тестовый уровень","test seviyesus","시험 레벨"," テストレベル " , "测试级别 "," 测试级"," ทดสอบระดับ "};
	string[] text48 = new string[]{"upload workshop", "workshop téléchargement" , "scaricare Workshop" , "Workshop hochladen","taller de carga","nahrát Workshop","przekazać plik","upload Workshop","upload Workshop","зала заседаний загрузить","atölye yüklemek","워크샵을 업로드"," アップロードワークショップ " , "上传研讨会 "," 上传研讨"," อัพโหลดการประชุม "};
	string[] text49 = new string[]{"one last step", "une dernière étape" , "un ultimo passo" , "ein letzter Schritt","un último paso","poslední krok","jeden ostatni Krok","um último passo","um último passo","последний шаг","son bir adım","한 가지 마지막 단계"," 1つの最後のステップ " , "最后一步 "," 最后一步"," หนึ่งขั้นตอนสุดท้าย "};
	string[] text50 = new string[]{"what is the name of your mindcube?", "quel est le nom de votre mindcube?" , "qual è il nome del tuo mindcube?" , "wie heisst dein mindcubes?","¿cuál es el nombre de tu mindcube?","Co je název vašeho MindCube?","Co jest nazwą mindcube?","qual é o nome do seu mindcube?","qual é o nome do seu mindcube?","что название вашего mindcube?","sizin mindcube ismi nedir ?","당신의 mindcube의 이름은 무엇입니까?"," あなたのMindCubeの名前は何ですか？ "," 你的魔方的名字是什么? "," ¿cuál es el nombre de su MindCube? "," อะไรคือชื่อของ mindcube ของคุณ ? "};
	string[] text51 = new string[]{"name", "nom" , "nome" , "Name","nombre","název","nazwa","nome","nome","имя","ad","이름"," 名" , "标题"," 标题"," ชื่อ "};
	string[] text52 = new string[]{"quickly describe your mindcube for others?", "décrire rapidement votre mindcube?" , "rapidamente descrivere il vostro mindcube?" , "Beschreibe deinen mindcube kurz?","Describir rápidamente su mindcube?","Rychle popsal svůj mindcube?","Szybko opisać swój mindcube?","rapidamente descrever seu mindcube?","rapidamente descrever seu mindcube?","быстро описать свой mindcube?","*Sizin mindcube İ hızlı açıklamak ?","당신의 mindcube을 빠르게 설명 ?"," 素早くあなたのMindCubeを記述する ？ "," 快速描述您的魔方 ？ "," 快速描寫你的魔方 ？ "," อธิบาย mindcube ของคุณอย่างรวดเร็ว ？ "};
	string[] text53 = new string[]{"description", "la description" , "descrizione" , "Beschreibung","La descripción","popis","opis","descrição","descrição","описание","açıklama","기술"," 説明 " , "描述" , "描述"," คำอธิบาย "};
	/// <summary>
	/// Every slot of this array except English is rewritten in Awake, so none of the initializer
	/// values in slots 1 to 15 reaches a label or takes part in matching.
	/// </summary>
	string[] text54 = new string[]{"Last but not least you need to solve your own mindcube, so that we know it is possible", "Vous devez résoudre votre propre mindcube, de sorte que nous savons qu'il est possible." , "Ultimo ma non meno importante è necessario per risolvere il proprio mindcube, in modo che sappiamo che è possibile." , "ein Schritt zurueck","Por último, pero no menos importante, vous Devez résoudre votre propre mindcube, de sorte que nous savons qu'il est posible.","Ostatní, ale není nejméně je třeba vyřešit svůj vlastní mindcube, takže víme, že je to možné","Ostatní, ale není nejméně je třeba vyřešit MindCube sám, takže víme, že je to možné","Por último, mas não menos importante, você precisa resolver seu próprio MindCube, de modo que sabemos que é possível.","Por último, mas não menos importante, você precisa resolver seu próprio MindCube, de modo que sabemos que é possível.","последний, но не последнее вы должны решить свою собственную mindcube, так что мы знаем, что это возможно.","Son olarak, ama en az senin mindcube kendi çözmek gerekir bunu yapmak için mümkün olduğunu biliyoruz .","하지만 최소한 마지막으로 아니라 당신이 당신의 자신의 mindcube를 해결해야합니다 우리가 그것이 가능하다는 것을 알 수 있도록 ."," 我々はそれが可能であることを知っていることを、少なくとも最後に、あなたはあなたの仲間のMindCubeを解決する必要はありません。  "," 我们知道它是可能的，但至少不是，你需要解决你自己的MindCube。 ","",""}; 
	string[] text55 = new string[]{"play now", "joue maintenant" , "scarica" , "jetzt spielen","joue maintenant","hrát teď","Zagraj teraz","jogue agora","jogue agora","играть сейчас","oyun şimdi ","지금 플레이"," 今すぐプレイ " , "立刻播放"," 立刻播放"," การเล่นตอนนี้ "};
	string[] text56 = new string[]{"well done!", "bien joué!" , "ben fatto!" , "gut gemacht!","busque joué!","Výborně!","dobra robota!","bem feito!","bem feito!","отлично сработано","aferin!","잘 했어!"," よくやった ! " , "做得好！"," 做得真好！"," ดีมาก "};
	string[] text57 = new string[]{"your mindcube has been approved.", "votre mindcube a été approuvé." , "il vostro mindcube è stato approvato." , "Dein mindcube wurde geprueft.","se ha aprobado tu mindcube.","Váš MindCube byla schválena.","Twój MindCube został zatwierdzony.","seu mindcube foi aprovado.","seu mindcube foi aprovado.","ваш mindcube был утвержден.","sizin mindcube onaylandı.","당신의 mindcube이 승인되었습니다."," あなたのMindCubeは承認されています。 "," 你的魔表已被批准。 "," 您的Rubik的立方体已被批准。 "," แท็ปเล็ต มิติ แท็ปเล็ต คุณ ได้ รับ อนุมัติ. "};
	string[] text58 = new string[]{"We will now upload your mindcube to steam.", "Nous allons maintenant télécharger votre MINDCUBE." , "Ora caricheremo il tuo MINDCUBE." , "Wir werden jetzt deinen mindcube hochladen.","Ahora subiremos su MINDCUBE.","Nyní Vám nahrajeme váš MINDCUBE.","Teraz Rześ MINDCUBE.","Vamos agora carregar o seu MINDCUBE.","Vamos agora carregar o seu MINDCUBE.","Мы будем загружать ваш MINDCUBE.","Biz şimdi MINDCUBE'inizi yükleyebilirsiniz.","우리는 이제 MINDCUBE을 업로드합니다."," 今、私たちはあなたのMINDCUBEをアップロードします。 "," 现在，我们会上传您的MINDCUBE。 "," 現在，我們會上傳您的MINDCUBE。 "," ตอนนี้เราจะอัพโหลด เพชร Mindcube ของคุณ . "};
	string[] text59 = new string[]{"Ok"			, "d'accord"	, "ok"	, "okay"	,"OK ","Dobře","w porządku","ok","ok","хорошо","tamam","괜찮아?"," わかりました "," 好的 "," 好的 "," ตกลง "};
	string[] text60 = new string[]{	"would you like to save a new mindcube or overwrite an old one?","voulez-vous résoudre un nouveau mindcube ou de remplacer un ancien?","vorresti risolvere un nuovo mindcube o sovrascrivere un vecchio?","Moechtest du einen neue mindcube erstellen oder einen alten ueberschreiben?"," ¿Le gustaría resolver una nuevo mindcube o sobrescribir un antiguo?."," Byste chtěli vyřešit nový mindcube nebo přepsat starý?"," Czy chcesz rozwiązać nowy mindcube lub zastąpić stary?"," gostaria de resolver uma nova mindcube ou substituir um velho?"," gostaria de resolver uma nova mindcube ou substituir um velho?","хотели бы вы решить новую mindcube или перезаписать старую?","*icin yeni bir mindcube çözmek veya eskisi uzerine yazmak istersiniz ?","새 mindcube를 해결하거나 이전을 덮어 쓰시겠습니까?"," *新mindcubeを解決したり、古いの上に上書きしたい？ "," 你想解决一个新的MindCube或在一个旧的上书写？ "," 你想解決一個新的MindCube或在一個舊的上書寫？ "," มี คุณ อยาก แก้ไข เป็น ใหม่ mindcube หรือเขียนทับ เป็น สวัสดี ? "	};
	string[] text61 = new string[]{	"save new mindcube","sauvegarder le nouveau mindcube","salvare la nuova mindcube","Neuen mindcube erstellen"," Guardar nueva mindcube "," Uložit nový mindcube "," Zapisać nową mindcube "," salvar a nova mindcube "," salvar a nova mindcube ","сохранить новый mindcube","yeni mindcube kaydet","새로운 mindcube을 저장"," 新MindCubeに保存 "," 保存新的MindCube "," 保存新的MindCube "," บันทึก ใหม่ mindcube "	};
	string[] text62 = new string[]{	"overwrite old mindcube", "Écraser un ancien MINDCUBE" , "sovrascrivere un vecchio MINDCUBE" , "Altern MINDCUBE ueberschreiben"," Sobrescribir una antigua MINDCUBE "," Přepsat starou kartu MINDCUBE "," Nadpisać stary MINDCUBE "," substitua velho MINDCUBE "," substitua velho MINDCUBE "," перезаписей старые MINDCUBE "," eski MINDCUBE üzerine yaz "," 오래된 mindcube을 덮어 "," 古いMindCubeを上書き "," 覆盖旧的MindCube "," 覆蓋舊的MindCube "," เขียนทับ เก่า mindcube "	};
	string[] text63 = new string[]{	"Awesome!","Impressionnant!","Eccezionale!","Super!"," ¡Impresionante! "," Skvělý! "," Świetnie sobie radzi! "," Impressionante! "," Impressionante! "," замечательно! "," harika! "," 신난다! "," * 素晴らしい！ "," 棒极了！ "," 棒極了！ "," สุด ยอด! "	};
	string[] text64 = new string[]{	"your mindcube was saved.","votre mindcube a été acceptée.","il vostro mindcube è stato salvato.","Dein mindcube wurde gespeichert."," su mindcube se ha guardado. "," Váš mindcube byl zachráněn. "," Twój mindcube został uratowany. "," sua mindcube foi salvo. "," sua mindcube foi salvo. "," ваш mindcube был спасен. "," sizin mindcube kurtarıldı. "," 당신의 mindcube가 저장되었습니다. "," * ？？？習されました "," 您的魔方被保存 "," 您的Rubik的立方體被保存 "," แท็ปเล็ต มิติ แท็ปเล็ต คุณ ถูกบันทึก "	};
	string[] text65 = new string[]{	"Overwrite a mindcube", "Ecraser un mindcube" , "Sovrascrivere un mindcube" , "mindcube ueberschreiben"," Sobrescribir una mindcube "," Přepsat mindcube "," Nadpisać mindcube "," substitua uma mindcube "," substitua uma mindcube "," перезаписей один mindcube "," bir mindcube üzerine yaz "," mindcube을 덮어 "," mindcubeを上書き "," 覆盖MindCube "," 覆蓋MindCube "," เขียนทับ mindcube " };
	string[] text66 = new string[]{	"which mindcube would you like to overwrite?","qui mindcube voulez-vous remplacer?","quale mindcube che ti piacerebbe sovrascrivere?","welcher mindcube moechten Sie ueberschreiben?"," ¿qué mindcube te gustaría anular? "," Který mindcube chcete přepsat? "," którego mindcube chciałbyś nadpisać? "," que mindcube você gostaria de substituir? "," que mindcube você gostaria de substituir? "," какой mindcube вы хотели бы переписать? "," Hangi mindcube üzerine yazmak istersiniz? "," 어떤 mindcube 당신은 덮어 하시겠습니까? "," * どのmindcubeを上書きしたいですか？ "," 你想要覆盖哪个MindCube？ "," 你想要覆蓋哪個MindCube？ "," ซึ่ง mindcube ที่ คุณ ต้องการ ที่จะ เขียนทับ? "	};
	string[] text67 = new string[]{	"Load your mindcube","Chargez votre mindcube","Carica il tuo mindcube","Laden deinen mindcube"," Cargar tu mindcube "," Vložte MindCube "," Załaduj mindcube "," Carregue seu mindcube "," Carregue seu MindCube "," нагрузка ваш mindcube "," sizin mindcube yükleyin "," 당신의 mindcube로드 "," * あなたのmindcubeがロードしています "," 加载您的魔方 "," 載入您的魔方 "," โหลด mindcube ของคุณ "	};
	string[] text68 = new string[]{	"Which mindcube would you like to load?","Quelle mindcube voulez-vous cargador?","Quale mindcube vorresti caricare?","Welchen mindcube moechten Sie laden?"," ¿Qué mindcube le gustaría cargar? "," Který mindcube byste chtěli nahrát? "," Który mindcube chcesz załadować? "," Que mindcube você gostaria de carregar? "," Que MindCube você gostaria de carregar? "," какой mindcube вы хотели бы загрузить? "," hangi mindcube Eğer yüklemek ister? "," 어떤 mindcube 당신은로드 하시겠습니까? "," * どのmindcubeは負荷をかけたいですか？ "," 你想要加载哪个魔方？ "," 你想要载入哪個魔方？ "," ซึ่ง mindcube คุณ ต้องการ ที่จะ โหลด? "	};
	string[] text69 = new string[]{	"Search...","Chercher","Ricerca","Suche"," Búsqueda "," Hledat "," Szukaj "," Procurar "," Pesquisa "," Поиск "," Ara "," 수색에서 "," *サーチ "," 搜索 "," 搜索 "," การค้นหา "	};
	string[] text70 = new string[]{	"Sort by votes", "Trier par votes","Ordina per voti","Sortieren nach Stimmenzahl"," Ordenar por votos "," Tříděny podle hlasů "," Sortuj według głosów "," Classificar por votos "," Classificar por votos "," Сортировать по голосам "," Oylara göre sırala "," 표 정렬 "," * 投票で並べ替え "," 排序投票 "," 資料依投票方式排序 "," เรียงตาม คะแนนโหวต "	};
	string[] text71 = new string[]{	"Sort by newest", "Trier par les plus récents","Ordina per ultimo","Sortiert nach Neueste"," Ordenar por más reciente "," Tříděny podle nejnovější "," Sortuj według Najnowszy "," Classificar por mais recente "," Classificar por mais recente "," Сортировать по новизне "," en son göre sırala "," 정렬 최신 "," * 最新の並べ替え "," 排序方式最新 "," 排序排序依 "," เรียงตาม ล่าสุด "	};
	string[] text72 = new string[]{	"Sort by trending", "Trier par tendance","Ordina per trend","Sortieren nach Trending"," Ordenar por trending "," Tříděny podle trending "," Sortuj według trendów "," Classificar por trending "," Classificar por trending "," Сортировать по простиранию "," trending göre sırala "," 정렬 추세로 "," * トレンドで並べ替え "," 排序趋势 "," 排序排序趨勢 "," เรียงตาม แนวโน้ม "	};
	string[] text73 = new string[]{	"Sort by installed", "Trier par installé","Ordina per installato","Sortieren nach installiert"," Ordenar por instalado "," Tříděny podle instalován "," Sortuj według zainstalowany "," Classificar por instalado "," Classificar por instalado "," Сортировать по установлено "," yüklü göre sırala "," 정렬 설치 "," * インストールして並べ替え "," 排序方式安装 "," 按安装排序分類 "," เรียงตาม ติดตั้ง โดย "	};
	string[] text74 = new string[]{	"Sort by owned","Trier par propriété","Ordina per proprietà","Sortieren nach Besitz"," Ordenar propios "," Tříděny podle vlastnil "," Sortuj według własność "," Classificar por propriedade "," Classificar por propriedade "," Сортировать по принадлежит "," sahip tarafından sırala "," 정렬 소유 "," * 所有別の並べ替え "," 按拥有排序分类 "," 按擁有排序分類 "," เรียงตาม เป็นเจ้าของโดย "	};
	/// <summary>
	/// fillThai does not assign this array, so its Thai slot keeps the value given here. Every
	/// other slot beyond English is rewritten in Awake.
	/// </summary>
	string[] text75 = new string[]{	"Sort by subscriptions", "Trier par suscripción", "Ordina per sottoscrizione", "Sortieren nach subscriptions"," Ordenar por suscritos "," Tříděny podle předplatné "," Sortuj według Subskrypcja "," Classificar por inscrição "," Classificar por inscrição "," Сортировать по подпишется "," abonelik tarafından sırala "," 정렬 subscriptions "," * フリゲート艦で並べ替え subscriptions "," 按subscriptions排序分类 "," 按subscriptions排序分類 "," เรียงตาม รับสมัคร โดย "	};
	string[] text76 = new string[]{	"reflector",	"reflector",	"riflettore",	"Reflektor",	"reflector",	"reflektör", "reflektor",	"refletor",		"refletor",		"отражатель",	"reflektör", "반사기",					"* リフレクタ",	"反射镜"			,"反射镜",	"กล้องส่องทางไกล"	};
	string[] text77 = new string[]{	"breaking reflector","briser reflector",	"rompere riflettore","Bruch Reflektor",	"romper reflector",	"lámání reflektör","łamanie reflektor","quebrando reflector",	"quebrando reflector",	"ломать отражатель","kırılma reflektör","실연 반사판",				"* 反射素材の破壊",	"破獾蛎婧"			,"破獾蛎婧"			,"หมดสะท้อนแสง"	};
	string[] text78 = new string[]{	"frozen reflector","réflecteur givré",	"riflettore congelata","Gefrorene Reflektor","reflector congelado",	"zmrazené reflektor","mrożone reflektor","reflector congelado",	"reflector congelado",	"замороженный отражатель","dondurulmuş reflektör","냉동 반사판",		"* 冷凍素材の反射",	"冻结反射器"		,"冻结反射器"		,"สะท้อนแช่แข็ง"};
	string[] text79 = new string[]{	"target",		"cible",		"obbiettivo",	"Ziel",		"objetivo",		"objektivní"	,"cel",			"alvo",			"alvo",			"цель",			"hedef",	"목표",						"* ターゲット",		"目标"				,"目标"				,"เป้า"			};
	string[] text80 = new string[]{	"button & receiver wall",		"bouton et mur de réception",	"Activator e Ricevitore a parete","Taste & Empfänger Wand","botón y receptor pared","Tlačítko a přijímač na stěnu","przycisk i odbiornik ścianki","botão e receptor parede","botão e receptor parede","кнопка и приемник стены","düğme ve alıcı duvar","버튼 및 수신기 벽"," * ボタンとレシーバーの壁","按钮和接收器壁"	,"按钮和接收器壁"	,"ปุ่มรับและผนัง"	};
		/// <summary>
		/// From here the arrays are laid out one entry per line with a language note. The slot
		/// order is still the Language order, so the five empty strings occupy slots 11 to 15 and
		/// are filled by fillDutch to fillThai.
		/// </summary>
		string[] text81 = new string[]{	"The breakable mind",	"L'esprit cassable",	//FRENCH
		                                "L'esprit frantumabile",	//ITALIANO
		                                "Der zerbrechliche Geist",	//DEUTSCH
		                                "El espíritu rompible",		//ESPANOL
		                                "Prostá mysl",				//CESKÝ
		                                "Chyba mysl",				//POLSKI
		                                "O rompível mente",			//PORTUGUES
		                                "O rompível mente",			//PORTUGUES BRASIL
		                                "Д ломким мышления",		//PO RUSSKY
		                                "Kırılabilir Zihin",			//TURKS
		                                "",
		                                "",
		                                "",
		                                "",//KOREAN
		                                ""
	};
		/// <summary>
		/// text82 to text87 follow the same layout as text81: sixteen slots, English first, with
		/// the trailing empty slots filled in Awake.
		/// </summary>
		string[] text82 = new string[]{	"The jumping mind",		"L'esprit de saut",		//FRENCH
		                                "La mente di salto",		//ITALIANO
		                                "Das Springende Geist",		//DEUTSCH
		                                "La mente de salto",		//ESPANOL
		                                "Skákání mysl",				//CESKÝ
		                                "Wyskakiwania mysl",		//POLSKI
		                                "Saltando mente",			//PORTUGUES
		                                "Saltando mente",			//PORTUGUES BRASIL
		                                "Прыгающий ум",				//PO RUSSKY
		                                "Atlama Zihin",				//TURK
		                                "",
		                                "",
		                                "",
		                                "",
		                                ""
	};
		string[] text83 = new string[]{	"The responding Mind",	"L'esprit de répondre",	//FRENCH
		                                "La mente di rispondere", //ITALIANO
		                                "Der antwortende Geist",	//DEUTSCH
		                                "la mente de respuesta",	//ESPANOL
		                                "Odpovědět mysl",			//CESKÝ
		                                "Odpowiedni umysł",			//POLSKI
		                                "Respondendo mente",		//PORTUGUES
		                                "Respondendo mente",		//PORTUGUES BRASIL
		                                "Ответ ум",					//PO RUSSKY
		                                "Yanıt Zihin",				//TURK
		                                "",
		                                "",
		                                "",
		                                "",
		                                ""
	};
		string[] text84 = new string[]{	"The split mind",		"L'esprit divisé",		//FRENCH
		                                "La mente divisa",			//ITALIANO
		                                "Der gespaltene Geist",		//DEUTSCH
		                                "La mente dividida",		//ESPANOL
		                                "Rozdělené mysli",			//CESKÝ
		                                "Podzielony umysł",			//POLSKI
		                                "A mente dividida",			//PORTUGUES
		                                "A mente dividida",			//PORTUGUES BRASIL
		                                "Разделенный ум",			//PO RUSSKY
		                                "Bölünmüş Zihin",			//TURK
		                                "",
		                                "",
		                                "",
		                                "",
		                                ""
	};
		string[] text85 = new string[]{	"The playful mind",	"L'esprit ludique",		//FRENCH
		                                "La mente giocosa",			//ITALIANO
		                                "Der spielerische Geist",		//DEUTSCH
		                                "La mente juguetona",		//ESPANOL
		                                "Hravý duch",				//CESKÝ
		                                "Zabawne umysł",			//POLSKI
		                                "Lúdico mente",				//PORTUGUES
		                                "Lúdico mente",				//PORTUGUES BRASIL
		                                "Игривый ум",				//PO RUSSKY
		                                "Şakacı Zihin",		//TURK
		                                "",
		                                "",
		                                "",
		                                "",
		                                ""
	};
		string[] text86 = new string[]{	"The unbalanced Mind",	"L'esprit déséquilibré",//FRENCH
		                                "La mente squilibrata",		//ITALIANO
		                                "Die unausgewogene Geist",		//DEUTSCH
		                                "La mente desequilibrada",  //ESPANOL
		                                "Nevyrovnané mysli",		//CESKÝ
		                                "Niezrównoważony umysł",	//POLSKI
		                                "Mente desequilibrado",		//PORTUGUES
		                                "Mente desequilibrado",		//PORTUGUES BRASIL
		                                "Неуравновешенного ума",	//PO RUSSKY
		                                "Dengesiz Zihin",			//TURK
		                                "",
		                                "",
		                                "",
		                                "",
		                                ""
	};
		string[] text87 = new string[]{	"The raging mind",	"L'esprit qui fait rage",	//FRENCH
		                                "La mente furiosa",		//ITALIANO
		                                "Der wütende Geist",	//DEUTSCH
		                                "La mente furiosa",		//ESPANOL
		                                "Zuřící mysl",			//CESKÝ
		                                "szalejący umysł",		//POLSKI
		                                "Mente furiosa",		//PORTUGUES
		                                "Mente furiosa",		//PORTUGUES BRASIL
		                                "Бушующие ум",			//PO RUSSKY
		                                "Şiddetli bir Zihin",	//TURK
		                                "",
		                                "",
		                                "",
		                                "",
		                                ""
	};
		/// <summary>
		/// text88 is the last array gathered, because the loop in fillWordsList runs i from 1 to
		/// 88. An added text89 would be ignored until that bound is raised, and a gap in the
		/// numbering would make the reflection lookup fail.
		/// </summary>
		string[] text88 = new string[]{	"Coming soon",		"Arrive bientôt",	//FRENCH
		                                "Prossimamente",	//ITALIANO
		                                "Kommt bald" ,		//DEUTSCH
		                                "Próximamente",		//ESPANOL
		                                "V blízké době",	//CESKÝ
		                                "wkrótce",			//POLSKI
		                                "Em breve",			//PORTUGUES
		                                "Em breve",			//PORTUGUES BRASIL
		                                "В ближайшее время",//PO RUSSKY
		                                "Çok yakında",		//TURK
		                                "",
		                                "",
		                                "",
		                                "",
		                                ""
	};

	/// <summary>
	/// Writes slot 1 (French) of text10 to text88 after the initializers have run. fillWordsList
	/// calls it in Awake, so these values, not the initializer ones, are what labels show and what
	/// later switches match against. French text1 to text9 are not touched and keep their
	/// initializer values.
	/// </summary>
	private void fillFrench(){
		text10[1]="l'esprit obscurci";
		text11[1]="l'esprit agressif";
		text12[1]="l'esprit tordu";
		text13[1]="le volume";
		text14[1]="Succès";
		text15[1]="sur";
		text16[1]="arrière";
		text17[1]="enregistrer";
		text18[1]="charge";
		text19[1]="quitter";
		text20[1]="continuer";
		text21[1]="redémarrer";
		text22[1]="Options";
		text23[1]="menu principal";
		text24[1]="mindcube résolu";
		text25[1]="total";
		text26[1]="prochain";
		text27[1]="réessayer";
		text28[1]="sol";
		text29[1]="première pelletée de terre";
		text30[1]="faux sol";
		text31[1]="spawn point";
		text32[1]="porte";
		text33[1]="élément spécial";
		text34[1]="180 degrés";
		text35[1]="téléporteur";
		text36[1]="pointes";
		text37[1]="faux pointes";
		text38[1]="balle pic";
		text39[1]="scie 2x2";
		text40[1]="scie 3x3";
		text41[1]="scie 6x6";
		text42[1]="scie 10x10";
		text43[1]="usine de tueur (à gauche)";
		text44[1]="usine de tueur (à droite)";
		text45[1]="sauvegarder niveau";
		// Replaces the initializer's charger niveau. A French label must now read CHARGER UN
		// NIVEAU to be found when switching away from French.
		text46[1]="Charger un niveau";
		text47[1]="tester";
		text48[1]="télécharger Workshop";
		text49[1]="une dernière étape";
		text50[1]="quel est le nom de votre mindcube?";
		text51[1]="nom";
		text52[1]="décrire rapidement votre mindcube?";
		text53[1]="la description";
		text54[1]="Vous devez résoudre votre propre mindcube, de sorte que nous savons qu'il est possible.";
		text55[1]="joue maintenant";
		text56[1]="bien joué!";
		text57[1]="votre mindcube a été approuvé.";
		text58[1]="Nous allons maintenant télécharger votre MINDCUBE.";
		text59[1]="d'accord";
		text60[1]="voulez-vous résoudre un nouveau mindcube ou de remplacer un ancien?";
		text61[1]="sauvegarder le nouveau mindcube";
		text62[1]="Écraser un ancien MINDCUBE";
		text63[1]="Impressionnant!";
		text64[1]="votre mindcube a été acceptée.";
		text65[1]="Ecraser un mindcube";
		text66[1]="qui mindcube voulez-vous remplacer?";
		text67[1]="Chargez votre mindcube";
		text68[1]="Quelle mindcube voulez-vous charger?";
		text69[1]="Chercher…";
		text70[1]="Trier par votes";
		text71[1]="Trier par les plus récents";
		text72[1]="Trier par tendance";
		text73[1]="Trier par installé";
		text74[1]="Trier par propriété";
		text75[1]="Trier par abonnement";
		text76[1]="Réflecteur";
		text77[1]="briser réflecteur";
		text78[1]="Frozen réflecteur";
		text79[1]="Objectif";
		text80[1]="Activator et récepteur muriaticum";
		text81[1]="L'esprit cassable";
		text82[1]="L'esprit de saut";
		text83[1]="L'esprit de répondre";
		text84[1]="L'esprit divisé";
		text85[1]="L'esprit ludique";
		text86[1]="L'esprit déséquilibré";
		text87[1]="L'esprit qui fait rage";
		text88[1]="arrive bientôt";
	}

	/// <summary>
	/// Same pattern for slot 2 (Italian), text10 to text88. Where a value here differs from the
	/// initializer, only this value is ever matched: text26 becomes Il prossimo instead of
	/// prossimo.
	/// </summary>
	private void fillItalian(){
		text10[2]="la mente annebbiata";
		text11[2]="la mente aggressivo";
		text12[2]="la mente contorta";
		text13[2]="volume";
		text14[2]="Achievement";
		text15[2]="su";
		text16[2]="indietro";
		text17[2]="salvare";
		text18[2]="caricare";
		text19[2]="smettere";
		text20[2]="Continua";
		text21[2]="ricomincia";
		text22[2]="opzioni";
		text23[2]="menu principale";
		text24[2]="mindcube risolto";
		text25[2]="totale";
		text26[2]="Il prossimo";
		text27[2]="riprova";
		text28[2]="terra";
		text29[2]="terra di rottura";
		text30[2]="terra falso";
		text31[2]="punto di spawn";
		text32[2]="porta";
		text33[2]="oggetto speciale";
		text34[2]="180 gradi";
		text35[2]="teletrasporto";
		text36[2]="picchi";
		text37[2]="picchi falsi";
		text38[2]="palla picco";
		text39[2]="saw 2x2";
		text40[2]="saw 3x3";
		text41[2]="saw 6x6";
		text42[2]="sega 10x10";
		text43[2]="pianta assassina (a sinistra)";
		text44[2]="pianta assassina (a destra)";
		text45[2]="Risparmio livello";
		text46[2]="Caricare un livello";
		text47[2]="test";
		text48[2]="caricare Workshop";
		text49[2]="un ultimo passo";
		text50[2]="qual è il nome del tuo mindcube?";
		text51[2]="nome";
		text52[2]="descrivere rapidamente il vostro mindcube?";
		text53[2]="descrizione";
		text54[2]="Ultimo ma non meno importante è necessario per risolvere il proprio mindcube, in modo che sappiamo che è possibile.";
		text55[2]="Riproduci ora";
		text56[2]="Ben fatto!";
		text57[2]="il vostro mindcube è stato approvato.";
		text58[2]="Caricheremo ora il tuo MINDCUBE.";
		text59[2]="Va bene";
		text60[2]="Vorresti risolvere un nuovo mindcube o sovrascrivere un vecchio?";
		text61[2]="salvare la nuova mindcube";
		text62[2]="Sovrascrivere un vecchio MINDCUBE";
		text63[2]="Eccezionale!";
		text64[2]="il vostro mindcube è stato salvato.";
		text65[2]="Sovrascrivere un mindcube";
		text66[2]="che mindcube vorresti sovrascrivere?";
		text67[2]="Caricare il mindcube";
		text68[2]="Quale mindcube vorresti caricare?";
		text69[2]="Ricerca…";
		text70[2]="Ordina per numero di voti";
		text71[2]="Ordina per ultimo";
		text72[2]="Ordina per trend";
		text73[2]="Ordina per installato";
		text74[2]="Ordina per proprietà";
		text75[2]="Ordina per sottoscrizione";
		text76[2]="Riflettore";
		text77[2]="rompere riflettore";
		text78[2]="Riflettore congelata";
		text79[2]="Obbiettivo";
		text80[2]="Activator e Ricevitore a parete";
		text81[2]="La mente fragile";
		text82[2]="La mente di salto";
		text83[2]="La mente risponde";
		text84[2]="La mente divisa";
		text85[2]="La mente giocosa";
		text86[2]="La mente squilibrata";
		text87[2]="La mente infuria";
		text88[2]="Prossimamente";
	}

	/// <summary>
	/// Writes slot 3 (German), text10 to text88. Rewriting text22 to Optionen makes text4 and
	/// text22 differ in this slot. A label showing EINSTELLUNGEN while German is the old language
	/// is then found only in text4.
	/// </summary>
	private void fillGerman(){
		text10[3]="der getruebte Geist";
		text11[3]="der aggressive Geist";
		text12[3]="der verdrehte Verstand";
		text13[3]="Volumen";
		text14[3]="Achievements";
		text15[3]="von";
		text16[3]="zurueck";
		text17[3]="Speichern";
		text18[3]="Laden";
		text19[3]="Beenden";
		text20[3]="fortsetzen";
		text21[3]="Neustart";
		text22[3]="Optionen";
		text23[3]="Hauptmenue";
		text24[3]="Grossartig!";
		text25[3]="gesamt";
		text26[3]="Weiter";
		text27[3]="Versuch es noch einmal";
		text28[3]="Boden";
		text29[3]="Bruchboden";
		text30[3]="falscher Boden";
		text31[3]="Spawnpunkt";
		text32[3]="Tuer";
		text33[3]="Special item";
		text34[3]="180-Grad";
		text35[3]="Teleporter";
		text36[3]="Stacheln";
		text37[3]="Falsche Stacheln";
		text38[3]="Stachelball";
		text39[3]="Saegeblatt 2x2";
		text40[3]="Saegeblatt 3x3";
		text41[3]="Saegeblatt 6x6";
		text42[3]="Saegeblatt 10x10";
		text43[3]="Killerpflanze (links)";
		text44[3]="Killerpflanze (rechts)";
		text45[3]="Level speichern";
		text46[3]="Level laden";
		text47[3]="Level Testen";
		text48[3]="Workshop hochladen";
		text49[3]="ein letzter Schritt";
		text50[3]="wie heisst dein mindcubes?";
		text51[3]="Name";
		text52[3]="Beschreibe deinen mindcube kurz?";
		text53[3]="Beschreibung";
		text54[3]="Bitte loese deinen MINDCUBE, so dass wir wissen, dass es moeglich ist.";
		text55[3]="jetzt spielen";
		text56[3]="gut gemacht!";
		text57[3]="Dein mindcube wurde geprueft.";
		text58[3]="Wir werden jetzt deinen mindcube hochladen.";
		text59[3]="okay";
		text60[3]="Moechtest du einen neue mindcube erstellen oder einen alten ueberschreiben?";
		text61[3]="Neuen mindcube erstellen";
		text62[3]="Altern MINDCUBE ueberschreiben";
		text63[3]="Super!";
		text64[3]="Dein mindcube wurde gespeichert.";
		text65[3]="mindcube ueberschreiben";
		text66[3]="Welchen mindcube moechtest du ueberschreiben?";
		text67[3]="Laden deinen mindcube";
		text68[3]="Welchen mindcube moechten Sie laden?";
		text69[3]="Suche…";
		text70[3]="Sortieren nach Stimmenzahl";
		text71[3]="Sortiert nach Neueste";
		text72[3]="Sortieren nach Trending";
		text73[3]="Sortieren nach installiert";
		text74[3]="Sortieren nach Besitz";
		text75[3]="Sortieren nach subscriptions";
		text76[3]="Reflektor";
		text77[3]="Bruch Reflektor";
		text78[3]="Gefrorene Reflektor";
		text79[3]="Ziel";
		text80[3]="Taste & Empfänger Wand";
		text81[3]="Der Zerbrechliche Geist";
		text82[3]="Das Springende Geist";
		text83[3]="Der Antwortende Geist";
		text84[3]="Der Gespaltene Geist";
		text85[3]="Der Spielerische Geist";
		text86[3]="Die Unausgewogene Geist";
		text87[3]="Der Wütende Geist";
		text88[3]="demnächst";
	}
		
	/// <summary>
	/// Writes slot 4 (Spanish), text10 to text88, overwriting the initializer values for those
	/// arrays. Like the other fill methods for slots 1 to 10, it leaves slot 4 of text1 to text9 as
	/// initialized.
	/// </summary>
	private void fillSpanish(){
		text10[4]="L'Esprit obscurci";
		text11[4]="L'Esprit agressif";
		text12[4]="L'Esprit tordu";
		text13[4]="Le volumen";
		text14[4]="réalisations";
		text15[4]="sur";
		text16[4]="arrière";
		text17[4]="enregistrer";
		text18[4]="cargar";
		text19[4]="dejar";
		text20[4]="continuador";
		text21[4]="redémarrer";
		text22[4]="opciones";
		text23[4]="menú Principal";
		text24[4]="mindcube résolu";
		text25[4]="total";
		text26[4]="prochain";
		text27[4]="réessayer";
		text28[4]="Sol";
		text29[4]="pelletée estreno de terre";
		text30[4]="sol de imitación";
		text31[4]="punto de aparicion";
		text32[4]="porte";
		text33[4]="Spécial élément";
		text34[4]="180 degrés";
		text35[4]="téléporteur";
		text36[4]="pointes";
		text37[4]="pointes en falso";
		text38[4]="balle pic";
		text39[4]="2x2 Scie";
		text40[4]="3x3 Scie";
		text41[4]="6x6 Scie";
		text42[4]="10x10 Scie";
		text43[4]="usine de tueur (à gauche)";
		text44[4]="usine de tueur (à droite)";
		text45[4]="niveau sauvegarder";
		text46[4]="Cargar un nivel";
		text47[4]="prueba";
		text48[4]="télécharger Workshop";
		text49[4]="étape une dernière";
		text50[4]="Quel est le nom de votre mindcube?";
		text51[4]="prénom";
		text52[4]="décrire rapidement votre mindcube?";
		text53[4]="La descripción";
		text54[4]="Por último, pero no menos importante, vous Devez résoudre votre propre mindcube, de sorte que nous savons qu'il est posible.";
		text55[4]="joue maintenant";
		text56[4]="busque joué!";
		text57[4]="votre mindcube a été approuvé.";
		text58[4]="Ahora subiremos su MINDCUBE.";
		text59[4]="d'accord";
		text60[4]="Voulez-vous résoudre Un nouveau mindcube ou de remplacer antiguo de la ONU?";
		text61[4]="sauvegarder le nouveau mindcube";
		text62[4]="Sobrescribir un antiguo MINDCUBE";
		text63[4]="Impressionnant!";
		text64[4]="votre mindcube a été acceptée.";
		text65[4]="Écraser mindcube ONU";
		text66[4]="qui mindcube voulez-vous remplacer?";
		text67[4]="Charge votre mindcube";
		text68[4]="Quelle mindcube Voulez-vous cargador?";
		text69[4]="Chercher ...";
		text70[4]="Trier par votos";
		text71[4]="Trier par les plus récents";
		text72[4]="Trier par Tendance";
		text73[4]="Trier par installé";
		text74[4]="Trier par propriété";
		text75[4]="Trier par suscripción";
		text76[4]="reflector";
		text77[4]="reflector de ruptura";
		text78[4]="reflector congelada";
		text79[4]="meta";
		text80[4]="Activador y el receptor muriaticum";
		text81[4]="La mente frágil";
		text82[4]="El espíritu de salto";
		text83[4]="El espíritu se reúnen";
		text84[4]="La mente dividida";
		text85[4]="El espíritu lúdico";
		text86[4]="La mente desequilibrada";
		text87[4]="El espíritu que se libra";
		text88[4]="próximamente";
	}

	/// <summary>
	/// Writes slot 5 (Czech), text10 to text88. With Czech as the old language and Polish chosen, a
	/// label showing ZKUS TO ZNOVU matches text27 here and becomes SPRÓBUJ PONOWNIE from
	/// fillPolish.
	/// </summary>
	private void fillCzech(){
		text10[5]="zkalená mysl";
		text11[5]="agresivní mysl";
		text12[5]="zkroucené mysli";
		text13[5]="hlasitost";
		text14[5]="achivementy";
		text15[5]="z";
		text16[5]="zadní";
		text17[5]="Uložit";
		text18[5]="zatížení";
		text19[5]="přestat";
		text20[5]="pokračovat";
		text21[5]="restart";
		text22[5]="možnosti";
		text23[5]="hlavní menu";
		text24[5]="mindcube vyřešit";
		text25[5]="celkový";
		text26[5]="další";
		text27[5]="zkus to znovu";
		text28[5]="přízemní";
		text29[5]="Ukázkové";
		text30[5]="fake pozemní";
		text31[5]="Bod zrození";
		text32[5]="dveře";
		text33[5]="zvláštní položka";
		text34[5]="180 stupňů";
		text35[5]="teleport";
		text36[5]="hroty";
		text37[5]="falešné hroty";
		text38[5]="spike míč";
		text39[5]="pila 2x2";
		text40[5]="pila 3x3";
		text41[5]="pila 6x6";
		text42[5]="pila 10x10";
		text43[5]="killer zařízení (vlevo)";
		text44[5]="killer zařízení (vpravo)";
		text45[5]="uložit úroveň";
		text46[5]="Načtěte úroveň";
		text47[5]="test";
		text48[5]="nahrát Workshop";
		text49[5]="poslední krok";
		text50[5]="Co je název vašeho mindcube?";
		text51[5]="název";
		text52[5]="Rychle popsal svůj mindcube?";
		text53[5]="popis";
		text54[5]="V neposlední řadě je třeba řešit vlastní mindcube, takže víme, že je to možné.";
		text55[5]="hrát teď";
		text56[5]="Výborně!";
		text57[5]="Váš mindcube byla schválena.";
		text58[5]="Nyní Vám nahrajeme váš MINDCUBE.";
		text59[5]="dobře";
		text60[5]="byste chtěli vyřešit nový mindcube nebo přepsat starý?";
		text61[5]="uložit nový mindcube";
		text62[5]="Přepsat starou kartu MINDCUBE";
		text63[5]="Skvělý!";
		text64[5]="Váš mindcube byl zachráněn.";
		text65[5]="Přepsat mindcube";
		text66[5]="který mindcube chcete přepsat?";
		text67[5]="Vložte mindcube";
		text68[5]="Který mindcube byste chtěli nahrát?";
		text69[5]="Vyhledávání…";
		text70[5]="Třídit podle hlasů";
		text71[5]="Třídit podle nejnovějších";
		text72[5]="Třídit podle trendů";
		text73[5]="Třídit podle instalován";
		text74[5]="Třídit podle vlastnil";
		text75[5]="Třídit podle předplatné";
		text76[5]="reflektor";
		text77[5]="lámání reflektor";
		text78[5]="zmrazené reflektor";
		text79[5]="objektivní";
		text80[5]="Tlačítko a přijímač na stěnu";
		text81[5]="Křehká mysl";
		text82[5]="Přeskočení mysl";
		text83[5]="Mysl reaguje";
		text84[5]="Rozdělená mysl";
		text85[5]="Hravý duch";
		text86[5]="Nevyrovnané mysl";
		text87[5]="Zuřící mysl";
		text88[5]="Brzy";
	}
		
	/// <summary>
	/// Writes slot 6 (Polish), text10 to text88. Its text15 entry is z, the same as Czech, so a
	/// counter reads 3 Z 10 in either language.
	/// </summary>
	private void fillPolish(){
		text10[6]="zachmurzonego umysł";
		text11[6]="agresywny umysł";
		text12[6]="skręcona umysł";
		text13[6]="Tom";
		text14[6]="Osiągnięcia";
		text15[6]="z";
		text16[6]="z powrotem";
		text17[6]="zapisać";
		text18[6]="załadować";
		text19[6]="porzucić";
		text20[6]="Kontyntynuj";
		text21[6]="restart";
		text22[6]="Opcje";
		text23[6]="menu główne";
		text24[6]="mindcube rozwiązany";
		text25[6]="całkowity";
		text26[6]="Następny";
		text27[6]="Spróbuj ponownie";
		text28[6]="ziemia";
		text29[6]="łamanie ziemia";
		text30[6]="fałszywy ziemia";
		text31[6]="tarło punkt";
		text32[6]="drzwi";
		text33[6]="specjalna pozycja";
		text34[6]="180 stopni";
		text35[6]="teleporter";
		text36[6]="kolce";
		text37[6]="fałszywe kolce";
		text38[6]="kolec piłka";
		text39[6]="2x2 piła";
		text40[6]="3x3 piła";
		text41[6]="6x6 piła";
		text42[6]="10x10 piła";
		text43[6]="zabójca roślina (z lewej)";
		text44[6]="zabójca roślina (po prawej)";
		text45[6]="zapisz poziom";
		text46[6]="Załaduj poziom";
		text47[6]="test";
		text48[6]="przekazać plik";
		text49[6]="jeden ostatni krok";
		text50[6]="Jaka jest nazwa mindcube?";
		text51[6]="Nazwa";
		text52[6]="szybko opisać swój mindcube?";
		text53[6]="opis";
		text54[6]="Ostatni, ale nie najmniej trzeba rozwiązać swój mindcube, dzięki czemu wiemy, że jest to możliwe.";
		text55[6]="Zagraj teraz";
		text56[6]="dobra robota!";
		text57[6]="Twój mindcube został zatwierdzony.";
		text58[6]="Prześlemy teraz MINDCUBE.";
		text59[6]="w porządku";
		text60[6]="chcesz rozwiązać nowy mindcube lub zastąpić stary?";
		text61[6]="zapisać nową mindcube";
		text62[6]="Nadpisać stary MINDCUBE";
		text63[6]="Niesamowite!";
		text64[6]="Twój mindcube został zapisany.";
		text65[6]="Nadpisać mindcube";
		text66[6]="który mindcube chcesz nadpisać?";
		text67[6]="Załaduj mindcube";
		text68[6]="Który mindcube chcesz załadować?";
		text69[6]="Szukanie…";
		text70[6]="Sortuj według głosów";
		text71[6]="Sortuj według Najnowszy";
		text72[6]="Sortuj według trendów";
		text73[6]="Sortuj według zainstalowany";
		text74[6]="Sortuj według własność";
		text75[6]="Sortuj według Subskrypcja";
		text76[6]="reflektor";
		text77[6]="łamanie reflektor";
		text78[6]="mrożone reflektor";
		text79[6]="cel";
		text80[6]="Przycisk i odbiornik ścianki";
		text81[6]="Kruchy umysł";
		text82[6]="duch skok";
		text83[6]="Spotykają się duch";
		text84[6]="Podział umysł";
		text85[6]="Zabawny duch";
		text86[6]="Niezrównoważony umysł";
		text87[6]="Duch, który szaleje";
		text88[6]="wkrótce";
	}
		
	/// <summary>
	/// Writes slot 7 (Portuguese), text10 to text88, replacing the initializer values of those
	/// arrays before wordList is built.
	/// </summary>
	private void fillPotugese(){
		text10[7]="a mente nublada";
		text11[7]="a mente agressiva";
		text12[7]="Da mente torcida";
		text13[7]="volume";
		text14[7]="feats";
		text15[7]="de";
		text16[7]="costas";
		text17[7]="Salve";
		text18[7]="carga";
		text19[7]="Sair";
		text20[7]="continuar";
		text21[7]="reiniciar";
		text22[7]="opções";
		text23[7]="menu principal";
		text24[7]="mindcube resolvido";
		text25[7]="total";
		text26[7]="Próximo";
		text27[7]="tente novamente";
		text28[7]="chão";
		text29[7]="inovador";
		text30[7]="chão falso";
		text31[7]="ponto de desova";
		text32[7]="porta";
		text33[7]="item especial";
		text34[7]="180 graus";
		text35[7]="teleporter";
		text36[7]="espigões";
		text37[7]="picos falsos";
		text38[7]="bola spike";
		text39[7]="2x2 serra";
		text40[7]="3x3 serra";
		text41[7]="6x6 serra";
		text42[7]="10x10 serra";
		text43[7]="planta assassino (à esquerda)";
		text44[7]="planta assassino (à direita)";
		text45[7]="salvar nível";
		text46[7]="Carregar um nível";
		text47[7]="teste";
		text48[7]="Envio Workshop";
		text49[7]="uma última etapa";
		text50[7]="qual é o nome do seu mindcube?";
		text51[7]="nome";
		text52[7]="rapidamente descrever seu mindcube?";
		text53[7]="descrição";
		text54[7]="Por último, mas não menos importante, você precisa resolver seu próprio mindcube, de modo que sabemos que é possível.";
		text55[7]="jogue agora";
		text56[7]="bem feito!";
		text57[7]="seu mindcube foi aprovado.";
		text58[7]="Vamos agora carregar o seu MINDCUBE.";
		text59[7]="OK";
		text60[7]="que gostaria de resolver uma nova mindcube ou substituir um velho?";
		text61[7]="salvar a nova mindcube";
		text62[7]="Sobrescrever um antigo MINDCUBE";
		text63[7]="Impressionante!";
		text64[7]="seu mindcube foi salvo.";
		text65[7]="Sobrescrever um mindcube";
		text66[7]="que mindcube que gostaria de substituir?";
		text67[7]="Carregue seu mindcube";
		text68[7]="Que mindcube que gostaria de carregar?";
		text69[7]="Pesquisa…";
		text70[7]="Ordenar por votos";
		text71[7]="Ordenar por mais recente";
		text72[7]="Ordenar por trending";
		text73[7]="Ordenar por instaladas";
		text74[7]="Ordenar por propriedade";
		text75[7]="Ordenar por inscrição";
		text76[7]="Refletor";
		text77[7]="quebrando reflector";
		text78[7]="reflector congelado";
		text79[7]="Alvo";
		text80[7]="botão e receptor parede";
		text81[7]="A mente quebrável";
		text82[7]="A mente salto";
		text83[7]="A Mente responder";
		text84[7]="A mente dividida";
		text85[7]="A mente lúdica";
		text86[7]="A mente desequilibrada";
		text87[7]="A mente furiosa";
		text88[7]="em breve";
	}

	/// <summary>
	/// Writes slot 8 (PortugueseBrazil), text10 to text88. Its strings largely repeat fillPotugese,
	/// with text14 one that differs. The two slots are separate entries, so editing one leaves the
	/// other as it is.
	/// </summary>
	private void fillBrazilian(){
		text10[8]="a mente nublada";
		text11[8]="a mente agressiva";
		text12[8]="Da mente torcida";
		text13[8]="volume";
		text14[8]="Conquistas";
		text15[8]="de";
		text16[8]="costas";
		text17[8]="Salve";
		text18[8]="carga";
		text19[8]="Sair";
		text20[8]="continuar";
		text21[8]="reiniciar";
		text22[8]="opções";
		text23[8]="menu principal";
		text24[8]="mindcube resolvido";
		text25[8]="total";
		text26[8]="Próximo";
		text27[8]="tente novamente";
		text28[8]="chão";
		text29[8]="inovador";
		text30[8]="chão falso";
		text31[8]="ponto de desova";
		text32[8]="porta";
		text33[8]="item especial";
		text34[8]="180 graus";
		text35[8]="teleporter";
		text36[8]="espigões";
		text37[8]="picos falsos";
		text38[8]="bola spike";
		text39[8]="2x2 serra";
		text40[8]="3x3 serra";
		text41[8]="6x6 serra";
		text42[8]="10x10 serra";
		text43[8]="planta assassino (à esquerda)";
		text44[8]="planta assassino (à direita)";
		text45[8]="salvar nível";
		text46[8]="Carregar um nível";
		text47[8]="teste";
		text48[8]="Envio Workshop";
		text49[8]="uma última etapa";
		text50[8]="qual é o nome do seu mindcube?";
		text51[8]="nome";
		text52[8]="rapidamente descrever seu mindcube?";
		text53[8]="descrição";
		text54[8]="Por último, mas não menos importante, você precisa resolver seu próprio mindcube, de modo que sabemos que é possível.";
		text55[8]="jogue agora";
		text56[8]="bem feito!";
		text57[8]="seu mindcube foi aprovado.";
		text58[8]="Vamos agora carregar o seu MINDCUBE.";
		text59[8]="OK";
		text60[8]="que gostaria de resolver uma nova mindcube ou substituir um velho?";
		text61[8]="salvar a nova mindcube";
		text62[8]="Sobrescrever um antigo MINDCUBE";
		text63[8]="Impressionante!";
		text64[8]="seu mindcube foi salvo.";
		text65[8]="Sobrescrever um mindcube";
		text66[8]="que mindcube que gostaria de substituir?";
		text67[8]="Carregue seu mindcube";
		text68[8]="Que mindcube que gostaria de carregar?";
		text69[8]="Pesquisa…";
		text70[8]="Ordenar por votos";
		text71[8]="Ordenar por mais recente";
		text72[8]="Ordenar por trending";
		text73[8]="Ordenar por instaladas";
		text74[8]="Ordenar por propriedade";
		text75[8]="Ordenar por inscrição";
		text76[8]="Refletor";
		text77[8]="quebrando reflector";
		text78[8]="reflector congelado";
		text79[8]="Alvo";
		text80[8]="botão e receptor parede";
		text81[8]="A mente quebrável";
		text82[8]="A mente salto";
		text83[8]="A Mente responder";
		text84[8]="A mente dividida";
		text85[8]="A mente lúdica";
		text86[8]="A mente desequilibrada";
		text87[8]="A mente furiosa";
		text88[8]="em breve";
	}

	/// <summary>
	/// Writes slot 9 (Russian), text10 to text88. text25 here is Всего, shown as ВСЕГО. Because
	/// sameString uppercases both sides, the shown text still matches this entry on the next
	/// switch.
	/// </summary>
	private void fillRussian(){
		text10[9]="мутный ум";
		text11[9]="агрессивный ум";
		text12[9]="скрученный ум";
		text13[9]="объем";
		text14[9]="Достижения";
		text15[9]="из";
		text16[9]="назад";
		text17[9]="спасти";
		text18[9]="нагрузка";
		text19[9]="уволиться";
		text20[9]="Продолжать";
		text21[9]="перезапуск";
		text22[9]="опции";
		text23[9]="главное меню";
		text24[9]="решена";
		text25[9]="Всего";
		text26[9]="следующий";
		text27[9]="попробуй еще раз";
		text28[9]="земля";
		text29[9]="нарушение заземления";
		text30[9]="поддельная земля";
		text31[9]="точка возрождения";
		text32[9]="дверь";
		text33[9]="специальный пункт";
		text34[9]="180 градусов";
		text35[9]="телепорт";
		text36[9]="шипы";
		text37[9]="поддельные шипы";
		text38[9]="шип мяч";
		text39[9]="пила 2х2";
		text40[9]="пила 3x3";
		text41[9]="пила 6x6";
		text42[9]="пила 10х10";
		text43[9]="киллер завод (слева)";
		text44[9]="киллер завод (справа)";
		text45[9]="сохранить уровень";
		text46[9]="Загрузить уровень";
		text47[9]="контрольная работа";
		text48[9]="загружать";
		text49[9]="один последний шаг";
		text50[9]="что название вашего mindcube?";
		text51[9]="имя";
		text52[9]="быстро описать свой mindcube?";
		text53[9]="описание";
		text54[9]="И последнее, но не в последнюю очередь вы должны решить свою собственную mindcube, так что мы знаем, что это возможно.";
		text55[9]="играть сейчас";
		text56[9]="отлично сработано!";
		text57[9]="Ваш mindcube был утвержден.";
		text58[9]="Теперь мы загрузим ваш MINDCUBE.";
		text59[9]="Хорошо";
		text60[9]="Вы хотели бы решить новую mindcube или перезаписать старую?";
		text61[9]="сохранить новый mindcube";
		text62[9]="Перезаписать старый MINDCUBE";
		text63[9]="Потрясающие!";
		text64[9]="Ваш mindcube был спасен.";
		text65[9]="Перезаписать mindcube";
		text66[9]="который mindcube вы хотели бы переписать?";
		text67[9]="Загрузите mindcube";
		text68[9]="Какие mindcube вы хотели бы загрузить?";
		text69[9]="Поиск…";
		text70[9]="Сортировать по голосам";
		text71[9]="Сортировать по новизне";
		text72[9]="Сортировка по простиранию";
		text73[9]="Сортировка установлено";
		text74[9]="Сортировка принадлежит";
		text75[9]="Сортировка подписка";
		text76[9]="рефлектор";
		text77[9]="Ломать отражатель";
		text78[9]="Замороженный отражатель";
		text79[9]="цель";
		text80[9]="Кнопка и приемник стены";
		text81[9]="Хрупкий ум";
		text82[9]="Прыжки ум";
		text83[9]="Отвечающий разум";
		text84[9]="Шизофрения";
		text85[9]="Игривый ум";
		text86[9]="Неуравновешенная психика";
		text87[9]="Бешеный ум";
		text88[9]="скоро";
	}

	/// <summary>
	/// Writes slot 10 (Turkish), the last slot whose fill method starts at text10. ToUpper uses the
	/// current culture on both sides of every comparison, so matching stays consistent within a run
	/// even under a culture with special casing rules.
	/// </summary>
	private void fillTurkish(){
		text10[10]="bulutlu Zihin";
		text11[10]="agresif bir zihin";
		text12[10]="bilgiç oldun";
		text13[10]="hacim";
		text14[10]="Başarımları";
		// A slash here makes Turkish counters read like 3 / 10.
		text15[10]="/";
		text16[10]="geri";
		text17[10]="kayıt etmek";
		text18[10]="yúk";
		text19[10]="çıkmak";
		text20[10]="devam et";
		text21[10]="tekrar başlat";
		text22[10]="seçenekleri";
		text23[10]="ana menú";
		text24[10]="mindcube çoezúlmúş";
		text25[10]="Genel Toplam";
		text26[10]="Sonraki";
		text27[10]="tekrar dene";
		text28[10]="zemin";
		text29[10]="kırma zemin";
		text30[10]="sahte zemin";
		text31[10]="doğma noktası";
		text32[10]="kapı";
		text33[10]="oezel kalem";
		text34[10]="180 derecelik";
		text35[10]="teletaşıyıcı";
		text36[10]="çiviler";
		text37[10]="sahte çiviler";
		text38[10]="başak top";
		text39[10]="testere 2x2";
		text40[10]="testere 3x3";
		text41[10]="testere 6x6";
		text42[10]="testere 10x10";
		text43[10]="Katil bitki (sol)";
		text44[10]="Katil bitki  (sağda)";
		text45[10]="seviyesini kaydetmek";
		text46[10]="Seviye yúkle";
		text47[10]="oelçek";
		text48[10]="yúklemek";
		text49[10]="son bir adım";
		text50[10]="senin mindcube adı ne?";
		text51[10]="isim";
		text52[10]="hızlı bir şekilde mindcube tarif?";
		text53[10]="açıklama";
		text54[10]="bunun múmkún olduğunu biliyoruz boeylece Son olarak sen, kendi mindcube çoezmek gerekir.";
		text55[10]="şimdi oyna";
		text56[10]="aferin!";
		text57[10]="senin mindcube onaylandı.";
		text58[10]="Şimdi MINDCUBE'inizi yúkleyeceğiz.";
		text59[10]="Tamam";
		text60[10]="Eğer eski bir yeni mindcube çoezmek veya úzerine yazmak istersiniz?";
		text61[10]="Yeni mindcube kaydetmek";
		text62[10]="Eski bir MINDCUBE úzerine yaz";
		text63[10]="Korku veren!";
		text64[10]="senin mindcube kurtarıldı.";
		text65[10]="Bir mindcube úzerine yaz";
		text66[10]="hangi mindcube úzerine yazmak istersiniz?";
		text67[10]="senin mindcube yúkleyin";
		text68[10]="Hangi mindcube yúklemek istersiniz?";
		text69[10]="Arama…";
		text70[10]="oy ile sırala";
		text71[10]="Yeniden eskiye doğru sırala";
		text72[10]="Sıralama gidişli tarafından";
		text73[10]="Sıralama yúklú";
		text74[10]="Sıralama aittir";
		text75[10]="Sıralama abone";
		text76[10]="reflektör";
		text77[10]="kırılma reflektör";
		text78[10]="Dondurulmuş reflektör";
		text79[10]="Hedef";
		text80[10]="düğme ve alıcı duvar";
		text81[10]="kırılabilir Zihin";
		text82[10]="atlama Zihin";
		text83[10]="yanıt Zihin";
		text84[10]="bölünmüş Zihin";
		text85[10]="şakacı Zihin";
		text86[10]="dengesiz Zihin";
		text87[10]="şiddetli bir zihni";
		text88[10]="Çok yakında";
	}

	/// <summary>
	/// Writes slot 11 (Dutch). Unlike the methods for slots 1 to 10 it starts at text1, so it
	/// writes all 88 arrays and replaces the empty initializer entries of text1 to text9.
	/// </summary>
	private void fillDutch(){
		text1[11]="Start het spel";
		text2[11]="level creator";
		text3[11]="community blokjes";
		text4[11]="opties";
		text5[11]="ontgrendelen met";
		text6[11]="de eenvoudige geest";
		text7[11]="de rustige geest";
		text8[11]="de heldere geest";
		text9[11]="de creatieve geest";
		text10[11]="de betrokken geest";
		text11[11]="de agressieve geest";
		text12[11]="de verwrongen geest";
		text13[11]="volume";
		text14[11]="verwezenlijkingen";
		text15[11]="van";
		text16[11]="terug";
		text17[11]="besparen";
		text18[11]="laden";
		text19[11]="ophouden";
		text20[11]="voortzetten";
		text21[11]="herstarten";
		text22[11]="opties";
		text23[11]="hoofdmenu";
		text24[11]="MindCube opgelost";
		text25[11]="totaal";
		text26[11]="volgende";
		text27[11]="probeer het nog eens";
		text28[11]="grond";
		text29[11]="breaking grond";
		text30[11]="fake grond";
		text31[11]="spawn point";
		text32[11]="deur-";
		text33[11]="special item";
		text34[11]="180 graden";
		text35[11]="teleporter";
		text36[11]="spikes";
		text37[11]="fake spikes";
		text38[11]="piek bal";
		text39[11]="zaag 2x2";
		text40[11]="zaag 3x3";
		text41[11]="zaag 6x6";
		text42[11]="zaag 10x10";
		text43[11]="killer plant (links)";
		text44[11]="killer plant (rechts)";
		text45[11]="opslaan niveau";
		text46[11]="beladingsgraad";
		text47[11]="testniveau";
		text48[11]="uploaden Workshop";
		text49[11]="een laatste stap";
		text50[11]="wat is de naam van uw mindcube?";
		text51[11]="naam";
		text52[11]="snel uw mindcube beschrijven?";
		text53[11]="Beschrijving";
		text54[11]="Last but u not least moet je eigen mindcube op te lossen, zodat we weten dat het mogelijk is.";
		text55[11]="nu afspelen";
		text56[11]="goed gedaan!";
		text57[11]="uw mindcupe is goedgekeurd.";
		text58[11]="We zullen nu upload uw mindcube aan Steam.";
		text59[11]="oke";
		text60[11]="wilt u een nieuwe mindcube op te lossen of te overschrijven een oude?";
		text61[11]="opslaan nieuwe mindcube";
		text62[11]="overschrijven een oude mindcube";
		text63[11]="Geweldig!";
		text64[11]="uw mindcube werd gered.";
		text65[11]="Overschrijven mindcube";
		text66[11]="die mindcube wilt u overschrijven?";
		text67[11]="Laad je mindcube";
		text68[11]="Welke mindcube wilt u laden?";
		text69[11]="Zoeken…";
		text70[11]="Sorteren op stemmen";
		text71[11]="Sorteren op nieuwste";
		text72[11]="Sorteren op trending";
		text73[11]="Sorteren op geïnstalleerd";
		text74[11]="Sorteren op eigendom";
		text75[11]="Sorteren op abonnementen";
		text76[11]="reflector";
		text77[11]="Breaking reflector";
		text78[11]="Frozen reflector";
		text79[11]="Doel";
		text80[11]="toets en ontvanger wand";
		text81[11]="De breekbare geest";
		text82[11]="De jumping mind";
		text83[11]="De reactie Mind";
		text84[11]="De gespleten geest";
		text85[11]="De speelse geest";
		text86[11]="De ongebalanceerde Mind";
		text87[11]="De razende geest";
		text88[11]="binnenkort beschikbaar";
	}
		
	/// <summary>
	/// Writes slot 12 (Chinese), text1 to text88. This replaces the empty initializer entries of
	/// text1 to text9 and the initializer's other values for the rest.
	/// </summary>
	private void fillChinese(){
		text1[12]="开始游戏";
		text2[12]="水平创造者";
		text3[12]="社区立方体";
		text4[12]="选项";
		text5[12]="与解锁";
		text6[12]="简单的头脑";
		text7[12]="在平静的心";
		text8[12]="明亮的胸怀";
		text9[12]="创造性思维";
		text10[12]="混浊的心灵";
		text11[12]="咄咄逼人的心态";
		text12[12]="在扭曲的心灵";
		text13[12]="卷";
		text14[12]="成就";
		// With this entry setCounterItem builds 3 / 10 for haveValue 3 and maxValue 10.
		text15[12]="/";
		text16[12]="背部";
		text17[12]="保存";
		text18[12]="加载";
		text19[12]="放弃";
		text20[12]="继续";
		text21[12]="重新开始";
		text22[12]="选项";
		text23[12]="主菜单";
		text24[12]="MindCube解决";
		text25[12]="总";
		text26[12]="下一个";
		text27[12]="再试一次";
		text28[12]="地面";
		text29[12]="破土动工";
		text30[12]="假地";
		text31[12]="重生点";
		text32[12]="门";
		text33[12]="特殊项目";
		text34[12]="180度";
		text35[12]="传送点";
		text36[12]="钉鞋";
		text37[12]="假尖峰";
		text38[12]="秒杀球";
		text39[12]="锯2×2";
		text40[12]="锯3×3";
		text41[12]="锯6×6";
		text42[12]="锯10×10";
		text43[12]="凶手植物（左）";
		text44[12]="凶手植物（右）";
		text45[12]="保存级别";
		text46[12]="负载水平";
		text47[12]="测试等级";
		text48[12]="上传研讨会";
		text49[12]="最后一步";
		text50[12]="什么是你的mindcube的名字吗？";
		text51[12]="名称";
		text52[12]="快速描述你mindcube？";
		text53[12]="描述";
		text54[12]="最后但并非最不重要，你需要自己解决mindcube，让我们知道这是可能的。";
		text55[12]="现在播放";
		text56[12]="做得好！";
		text57[12]="您mindcube已被批准。";
		text58[12]="现在，我们将上传到mindcube蒸汽。";
		text59[12]="好的";
		text60[12]="你想解决一个新mindcube或覆盖旧的？";
		text61[12]="保存新mindcube";
		text62[12]="覆盖的旧mindcube";
		text63[12]="真棒！";
		text64[12]="您mindcube保存。";
		text65[12]="覆盖一个mindcube";
		text66[12]="这mindcube你想覆盖吗？";
		text67[12]="装入mindcube";
		text68[12]="这mindcube你想加载？";
		text69[12]="搜索…";
		text70[12]="排序方式投票";
		text71[12]="排序方式最新";
		text72[12]="排序趋势";
		text73[12]="排序方式安装";
		text74[12]="排序方式拥有";
		text75[12]="排序方式订阅";
		text76[12]="反光";
		text77[12]="打破反射器";
		text78[12]="冰冻反射器";
		text79[12]="目标";
		text80[12]="按钮＆接收机壁";
		text81[12]="易断裂的心灵";
		text82[12]="跳跃的心灵";
		text83[12]="响应心灵";
		text84[12]="分裂的头脑";
		text85[12]="顽皮的心灵";
		text86[12]="在心里不平衡";
		text87[12]="汹涌的心灵";
		text88[12]="快来了";
	}

	/// <summary>
	/// Writes slot 13 (Japanese), text1 to text88, so none of the Japanese initializer values,
	/// including those with stray spaces, survive Awake.
	/// </summary>
	private void fillJapanese(){
		text1[13]="ゲームをスタート";
		text2[13]="レベルのクリエイター";
		text3[13]="コミュニティキューブ";
		text4[13]="オプション";
		text5[13]="でロックを解除";
		text6[13]="シンプルな心";
		text7[13]="穏やかな心";
		text8[13]="明るい心";
		text9[13]="創造的な心";
		text10[13]="白濁の心";
		text11[13]="積極的な心";
		text12[13]="ねじれた心";
		text13[13]="ボリューム";
		text14[13]="実績";
		// With this entry setCounterItem builds 3 の 10.
		text15[13]="の";
		text16[13]="バック";
		text17[13]="セーブ";
		text18[13]="負荷";
		text19[13]="終了する";
		text20[13]="持続する";
		text21[13]="再起動";
		text22[13]="オプション";
		text23[13]="メインメニュー";
		text24[13]="MindCube解決";
		text25[13]="トータル";
		text26[13]="次";
		text27[13]="再試行する";
		text28[13]="接地";
		text29[13]="画期的";
		text30[13]="偽の地面";
		text31[13]="産卵のポイント";
		text32[13]="ドア";
		text33[13]="特別項目";
		text34[13]="180度";
		text35[13]="テレポーター";
		text36[13]="スパイク";
		text37[13]="偽のスパイク";
		text38[13]="スパイクボール";
		text39[13]="2x2のを見ました";
		text40[13]="3x3のを見ました";
		text41[13]="6x6のを見ました";
		text42[13]="10×10を見ました";
		text43[13]="キラープラント（左）";
		text44[13]="キラープラント（右）";
		text45[13]="レベルを保存";
		text46[13]="負荷レベル";
		text47[13]="試験レベル";
		text48[13]="ワークショップをアップロード";
		text49[13]="1つの最後のステップ";
		text50[13]="あなたのmindcubeの名前は何ですか？";
		text51[13]="名";
		text52[13]="すばやくmindcubeを記述する？";
		text53[13]="説明";
		text54[13]="我々はそれが可能である知っているように、少なくとも最後にではなく、あなたは、あなた自身のmindcubeを解決する必要があります。";
		text55[13]="今すぐプレー";
		text56[13]="よくやった！";
		text57[13]="あなたのmindcubeが承認されました。";
		text58[13]="私たちは今、スチームにごmindcubeをアップロードします。";
		text59[13]="はい";
		text60[13]="新しいmindcubeを解決したり、古いものを上書きしたいと思いますか？";
		text61[13]="新しいmindcubeを保存";
		text62[13]="古いmindcubeを上書き";
		text63[13]="驚くばかり！";
		text64[13]="あなたのmindcubeが保存されました。";
		text65[13]="mindcubeを上書き";
		text66[13]="これmindcubeあなたは、上書きしたいと思いますか？";
		text67[13]="あなたのmindcubeをロード";
		text68[13]="どのmindcubeあなたはロードしたいと思いますか？";
		text69[13]="サーチ…";
		text70[13]="投票で並べ替え";
		text71[13]="最新の並べ替え";
		text72[13]="トレンドで並べ替え";
		text73[13]="並べ替えインストール";
		text74[13]="並べ替え所有";
		text75[13]="並べ替え購読";
		text76[13]="反射鏡";
		text77[13]="ブレイキングリフレクター";
		text78[13]="冷凍リフレクター";
		text79[13]="ターゲット";
		text80[13]="ボタン＆レシーバー壁";
		text81[13]="壊れやすい心";
		text82[13]="ジャンプの心";
		text83[13]="応答マインド";
		text84[13]="スプリット心";
		text85[13]="遊び心";
		text86[13]="アンバランスマインド";
		text87[13]="荒れ狂う心";
		text88[13]="近日公開";
	}

	/// <summary>
	/// Writes slot 14 (Korean), text1 to text88, replacing every Korean initializer value and the
	/// empty ones of text1 to text9.
	/// </summary>
	private void fillKorean(){
		text1[14]="게임을 시작하다";
		text2[14]="수준의 창조자";
		text3[14]="지역 사회 큐브";
		text4[14]="옵션";
		text5[14]="잠금을 해제";
		text6[14]="단순한 마음";
		text7[14]="진정 마음";
		text8[14]="밝은 마음";
		text9[14]="창조적 인 마음";
		text10[14]="흐리게 마음";
		text11[14]="적극적인 마음";
		text12[14]="꼬인 마음";
		text13[14]="음량";
		text14[14]="업적";
		// A single space. setCounterItem adds a space on each side, so a counter with 3 and 10
		// reads 3, three spaces, 10.
		text15[14]=" ";
		text16[14]="뒤로";
		text17[14]="구하다";
		text18[14]="하중";
		text19[14]="떠나다";
		text20[14]="잇다";
		text21[14]="재시작";
		text22[14]="옵션";
		text23[14]="메인 메뉴";
		text24[14]="MindCube 해결";
		text25[14]="합계";
		text26[14]="다음 것";
		text27[14]="다시 시도";
		text28[14]="바닥";
		text29[14]="속보 지상";
		text30[14]="가짜 지상";
		text31[14]="산란 점";
		text32[14]="문";
		text33[14]="특별 항목";
		text34[14]="180도";
		text35[14]="텔레 포터";
		text36[14]="스파이크";
		text37[14]="가짜 스파이크";
		text38[14]="스파이크 볼";
		text39[14]="톱 × 2";
		text40[14]="톱 3 × 3";
		text41[14]="톱 좁은";
		text42[14]="톱 10 × 10";
		text43[14]="킬러 공장 (왼쪽)";
		text44[14]="킬러 공장 (오른쪽)";
		text45[14]="레벨을 저장";
		text46[14]="부하 수준";
		text47[14]="시험 레벨";
		text48[14]="워크샵을 업로드";
		text49[14]="마지막 단계";
		text50[14]="당신의 mindcube의 이름은 무엇입니까?";
		text51[14]="이름";
		text52[14]="신속 mindcube을 설명?";
		text53[14]="기술";
		text54[14]="우리가이 가능 알 수 있도록 마지막으로하지 적어도 당신은 당신의 자신의 mindcube를 해결해야합니다.";
		text55[14]="지금 플레이";
		text56[14]="잘 했어!";
		text57[14]="당신의 mindcube이 승인되었습니다.";
		text58[14]="우리는 지금 mindcube는 스팀을 업로드합니다.";
		text59[14]="괜찮아";
		text60[14]="당신은 이전에 새 mindcube를 해결하거나 덮어 쓰시겠습니까?";
		text61[14]="새로운 mindcube을 저장";
		text62[14]="오래된 mindcube을 덮어";
		text63[14]="신난다!";
		text64[14]="당신의 mindcube가 저장되었습니다.";
		text65[14]="mindcube을 덮어";
		text66[14]="어떤 mindcube 당신은 덮어 하시겠습니까?";
		text67[14]="당신의 mindcube로드";
		text68[14]="어떤 mindcube 당신은로드 하시겠습니까?";
		text69[14]="수색…";
		text70[14]="표 정렬";
		text71[14]="정렬 최신";
		text72[14]="정렬 추세로";
		text73[14]="정렬 설치";
		text74[14]="정렬 소유";
		text75[14]="정렬 구독";
		text76[14]="반사기";
		text77[14]="실연 반사판";
		text78[14]="냉동 반사판";
		text79[14]="목표";
		text80[14]="버튼 및 수신기 벽";
		text81[14]="파괴 될 수있는 마음";
		text82[14]="점프의 마음";
		text83[14]="응답하는 마음";
		text84[14]="분할 마음";
		text85[14]="장난기 마음";
		text86[14]="불균형 마음";
		text87[14]="성 난 마음";
		text88[14]="곧";
	}

	/// <summary>
	/// Writes slot 15 (Thai) for text1 to text88 except text75, whose Thai slot therefore keeps its
	/// initializer value.
	/// </summary>
	private void fillThai(){
		text1[15]="เริ่มเกมส์";
		text2[15]="ผู้สร้างระดับ";
		text3[15]="ก้อนชุมชน";
		text4[15]="ตัวเลือก";
		text5[15]="ปลดล็อคด้วย";
		text6[15]="จิตใจที่เรียบง่าย";
		text7[15]="จิตใจสงบ";
		text8[15]="จิตใจสดใส";
		text9[15]="คิดสร้างสรรค์";
		text10[15]="จิตใจลายเมฆ";
		text11[15]="จิตใจที่ก้าวร้าว";
		text12[15]="จิตใจบิด";
		text13[15]="ปริมาณ";
		text14[15]="ความสำเร็จ";
		// This entry already has a space on each side, so with the spaces setCounterItem adds, a
		// counter reads 3, two spaces, ใน, two spaces, 10.
		text15[15]=" ใน ";
		text16[15]="กลับ";
		text17[15]="ประหยัด";
		text18[15]="ภาระ";
		text19[15]="เลิก";
		text20[15]="ต่อ";
		text21[15]="เริ่มต้นใหม่";
		text22[15]="ตัวเลือก";
		text23[15]="เมนูหลัก";
		text24[15]="MindCube แก้ไข";
		text25[15]="ทั้งหมด";
		text26[15]="ต่อไป";
		text27[15]="ลองอีกครั้ง";
		text28[15]="พื้น";
		text29[15]="พื้นดินทำลาย";
		text30[15]="พื้นดินปลอม";
		text31[15]="จุดวางไข่";
		text32[15]="ประตู";
		text33[15]="รายการพิเศษ";
		text34[15]="180 องศา";
		text35[15]="เคลื่อนย้ายมวลสาร";
		text36[15]="แหลม";
		text37[15]="แหลมปลอม";
		text38[15]="ลูกขัดขวาง";
		text39[15]="เลื่อย 2x2";
		text40[15]="เลื่อย 3x3";
		text41[15]="เลื่อย 6x6";
		text42[15]="เลื่อย 10x10";
		text43[15]="โรงงานนักฆ่า (ซ้าย)";
		text44[15]="โรงงานนักฆ่า (ขวา)";
		text45[15]="บันทึกระดับ";
		text46[15]="ระดับโหลด";
		text47[15]="การทดสอบระดับ";
		text48[15]="อัปโหลดการประชุมเชิงปฏิบัติการ";
		text49[15]="หนึ่งในขั้นตอนสุดท้าย";
		text50[15]="สิ่งที่ชื่อของ mindcube ของคุณหรือไม่";
		text51[15]="ชื่อ";
		text52[15]="ได้อย่างรวดเร็วอธิบาย mindcube ของคุณหรือไม่";
		text53[15]="ลักษณะ";
		text54[15]="สุดท้าย แต่ไม่น้อยคุณจะต้องแก้ mindcube ของคุณเองเพื่อให้เรารู้ว่ามันเป็นไปได้";
		text55[15]="เล่นตอนนี้";
		text56[15]="ทำได้ดี!";
		text57[15]="mindcube ของคุณได้รับการอนุมัติ";
		text58[15]="ตอนนี้เราจะอัปโหลด mindcube ของคุณกับ Steam";
		text59[15]="ถูก";
		text60[15]="คุณต้องการที่จะแก้ปัญหาความ mindcube ใหม่หรือเขียนทับคนเก่า?";
		text61[15]="บันทึก mindcube ใหม่";
		text62[15]="เขียนทับ mindcube เก่า";
		text63[15]="น่ากลัว!";
		text64[15]="mindcube ของคุณถูกบันทึกไว้";
		text65[15]="เขียนทับ mindcube";
		text66[15]="ซึ่ง mindcube ที่คุณต้องการจะเขียนทับ?";
		text67[15]="โหลด mindcube ของคุณ";
		text68[15]="ซึ่ง mindcube คุณต้องการที่จะโหลด?";
		text69[15]="ค้นหา…";
		text70[15]="เรียงตามคะแนนโหวต";
		text71[15]="เรียงตามใหม่ล่าสุด";
		text72[15]="เรียงตามแนวโน้ม";
		text73[15]="เรียงติดตั้งโดย";
		text74[15]="เรียงเป็นเจ้าของโดย";
		// The step from text74 to text76 is why text75's Thai slot stays as the initializer set
		// it.
		text76[15]="กล้องส่องทางไกล";
		text77[15]="หมดสะท้อนแสง";
		text78[15]="สะท้อนแช่แข็ง";
		text79[15]="เป้า";
		text80[15]="ปุ่มรับและผนัง";
		text81[15]="จิตใจเปราะบาง";
		text82[15]="จิตใจกระโดด";
		text83[15]="ตอบสนองใจ";
		text84[15]="ใจแยก";
		text85[15]="ใจขี้เล่น";
		text86[15]="จิตใจไม่สมดุล";
		text87[15]="จิตใจที่บ้าคลั่ง";
		text88[15]="เร็ว ๆ นี้";
	}

	// Use this for initialization
	void Awake () {
		// Builds the table in Awake so wordList exists before Start or Update calls SetLanguage.
		// For objects loaded with the scene, Unity runs their Awake calls before any Start, so
		// other scripts can also rely on it from their Start.
		fillWordsList ();
	}

	/// <summary>
	/// On the first frame, restores the saved language and applies it to LocalizedElements. At this
	/// point the labels are read as English, because oldLanguage still holds its default.
	/// </summary>
	void Start(){
		// GetString returns an empty string when the key is absent, which is treated as the first
		// run.
		if(PlayerPrefs.GetString("Language")==""){
			//first start, set Language to English (default)
			PlayerPrefs.SetString("Language",(OVLanguageChanger.Language.English).ToString());
			// After this, getLanguageForPP finds English stored and returns it without logging an
			// error.
			PlayerPrefs.Save();
		}
		// Runs even when the stored value is English, so each element passes through the lookups
		// once. With English both stored and old, a matched label is simply uppercased in place:
		// Start Game becomes START GAME.
		SetLanguage (getLanguageForPP());
	}

	/// <summary>
	/// A coroutine, so it has an effect only when started through StartCoroutine. It waits delay
	/// seconds of scaled game time, so it does not resume while timeScale is zero. It then
	/// reapplies whatever language PlayerPrefs holds at that moment, picking up a value written
	/// there in the meantime.
	/// </summary>
	public IEnumerator SetPPLanguageDelayed(float delay){
		yield return new WaitForSeconds(delay);
		// Matching still uses oldLanguage, so labels must show the language this component last
		// applied for them to be found.
		SetLanguage (getLanguageForPP());
	}

	// Update is called once per frame
	void Update () {
		// Catches direct writes to the public language field, such as inspector edits. SetLanguage
		// then sets oldLanguage equal to language, so this check stays false until the next
		// change.
		if (oldLanguage != language) {
			SetLanguage (language);
		}
	}

	/// <summary>
	/// Builds the lookup list in two stages. The fill methods first rewrite slots 1 to 15 in place,
	/// then reflection collects text1 to text88 by field name.
	/// </summary>
	private void fillWordsList(){
		// A new list on each call, so calling this again would not duplicate entries; the fill
		// methods would write the same values again.
		wordList = new List<string[]> ();
		fillFrench ();
		fillItalian ();
		fillGerman ();
		fillSpanish ();
		fillCzech ();
		fillPolish ();
		fillPotugese ();
		fillBrazilian ();
		fillRussian ();
		fillTurkish ();
		fillDutch ();
		fillChinese ();
		fillJapanese ();
		fillKorean ();
		fillThai ();
		
		// Runs 88 times, i from 1 to 88. The arrays go in by number, which fixes the first-match
		// priority in the lookup methods: text4 is checked before text22.
		for (int i = 1; i < 89; i++) {
			// The field name is built from the number, so every textN field must exist with
			// exactly that name. Renaming one makes GetField return null, and the GetValue call
			// below then throws.
			string key = "text" + i;
			Type type = this.GetType();
			// NonPublic and Instance match how the arrays are declared, as private instance fields
			// without a modifier. A field made public or static would not be found with these
			// flags.
			FieldInfo fieldInfo = type.GetField (key, BindingFlags.NonPublic | BindingFlags.Instance); 
			// Adds a reference to the field's array, not a copy, so the table and the fields are
			// the same objects. The as cast yields null for a field of another type, and later
			// lookups over it would throw.
			wordList.Add (fieldInfo.GetValue (this) as string[]);
		}
	}

	/// <summary>
	/// Case-insensitive equality used by every lookup. Both strings are uppercased with the current
	/// culture and compared whole, with no trimming. This is what lets uppercased labels match the
	/// table: SPIEL STARTEN equals Spiel Starten. A null on either side throws, since ToUpper is
	/// called on it.
	/// </summary>
	private bool sameString(string a, string b){
		if (a.ToUpper() == b.ToUpper()) {
			return true;
		} else
			return false;
	}

	/// <summary>
	/// Casts without a range check. i must be 0 to 15 because the result indexes 16-entry arrays; 2
	/// selects Italian. An out-of-range value still reaches SetLanguage(Language). There, indexing
	/// a matched array throws, and ToString yields a number that getLanguageForPP does not
	/// recognise.
	/// </summary>
	public void SetLanguage(int i){
		SetLanguage((OVLanguageChanger.Language) i);
	}

	/// <summary>
	/// The method that changes the shown language. It sets language first, then rewrites each
	/// element by reading the oldLanguage slot and writing the new one. Only at the end does it
	/// store the name in PlayerPrefs and set oldLanguage. That order matters: setting oldLanguage
	/// before the loop would make the lookups search the new column, and no label would match.
	/// </summary>
	public void SetLanguage(OVLanguageChanger.Language newLanguage){
		
		// Set before the loop because the handlers read language as the slot to write.
		language = newLanguage;

		// With no array assigned, the loop is skipped, but the language is still saved and
		// oldLanguage updated.
		if (LocalizedElements != null) {
			foreach (GameObject item in LocalizedElements) {

				// Unity's overloaded comparison also treats destroyed objects as null, so those
				// entries are skipped as well.
				if (item != null) {
					// Tags are checked before components. Each tag handler writes a Text
					// component, so tagged items carry one, and with the Text check first or
					// without the continue statements they would go through setTextItem instead.
					if (item.tag == "UnlockLabel") {
						setUnlockTextItem (item);
						continue;
					}
					// Counter labels are rebuilt entirely from the helper's numbers, so their
					// current text is never matched.
					if (item.tag == "CounterLabel") {
						setCounterItem (item);
						continue;
					}
					// Matched against the English slot rather than oldLanguage; see
					// setTextItemFromEnglish.
					if (item.tag == "LocalizeFromEnglish") {
						setTextItemFromEnglish (item);
						continue;
					}
					// Untagged objects with a Text component are matched against the oldLanguage
					// slot.
					if (item.GetComponent<Text> () != null) {
						setTextItem (item);
						continue;
					}
					// Checked after Text, so an object carrying both components is treated only as
					// a Text label.
					if (item.GetComponent<Dropdown> () != null) {
						setDropDownOptions (item);
						continue;
					}
				}
			}
		}

		// Stores the enum name, such as PortugueseBrazil, which getLanguageForPP compares against
		// on the next Start.
		PlayerPrefs.SetString ("Language", language.ToString());
		PlayerPrefs.Save ();
		// Recorded last, so the next call reads labels in the language just applied.
		oldLanguage = language;
	}

	/// <summary>
	/// Turns the stored string back into a Language by comparing it with each enum name in turn.
	/// The comparison is exact and case-sensitive, so french would not match French. Anything
	/// unrecognised, including an empty string, logs an error and falls back to English.
	/// </summary>
	private Language getLanguageForPP(){
		// An absent key gives an empty string, which matches no name.
		string lang = PlayerPrefs.GetString ("Language");
		// Each name comes from ToString on the enum, the same call SetLanguage uses when storing,
		// so the two stay in step as long as the enum names are unchanged.
		if (lang == Language.English.ToString()) return Language.English;
		if (lang == Language.French.ToString()) return Language.French;
		if (lang == Language.Italian.ToString()) return Language.Italian;
		if (lang == Language.German.ToString()) return Language.German;
		if (lang == Language.Spanish.ToString()) return Language.Spanish;
		if (lang == Language.Czech.ToString()) return Language.Czech;
		if (lang == Language.Polish.ToString()) return Language.Polish;
		if (lang == Language.Portuguese.ToString()) return Language.Portuguese;
		if (lang == Language.PortugueseBrazil.ToString()) return Language.PortugueseBrazil;
		if (lang == Language.Russian.ToString()) return Language.Russian;
		if (lang == Language.Turkish.ToString()) return Language.Turkish;
		if (lang == Language.Dutch.ToString()) return Language.Dutch;
		if (lang == Language.Chinese.ToString()) return Language.Chinese;
		if (lang == Language.Japanese.ToString()) return Language.Japanese;
		if (lang == Language.Korean.ToString()) return Language.Korean;
		if (lang == Language.Thai.ToString()) return Language.Thai;
		// Also reached for a name stored from an out-of-range int cast, since that name is a
		// number.
		Debug.LogError ("OVLanguageChanegr: The saved language does not fit any existing language!!!");
		return Language.English;
	}

	/// <summary>
	/// Finds the first array whose English entry equals the label text, ignoring case, and writes
	/// that array's entry for language, uppercased. Because it always compares with English, it
	/// changes only a label whose current text is an English entry: a label reading spikes becomes
	/// PICCHI for Italian. With no match the label is left as it is.
	/// </summary>
	private void setTextItemFromEnglish(GameObject g){
		// The label text is read once, before the search.
		string cText = g.GetComponent<Text> ().text;
		foreach (string[] s in wordList) {
			if (sameString (s [0], cText)) {
				// Uppercased on write; the case-insensitive match is what still finds it against
				// the English entry later.
				g.GetComponent<Text> ().text = s [(int)language].ToUpper();
				break;
			}
		}
	}

	/// <summary>
	/// Reverse lookup: the label text is searched for in the oldLanguage slot, and the matching
	/// array supplies the new entry. With oldLanguage German and language Polish, a label reading
	/// ZIEL matches text79 and becomes CEL.
	/// </summary>
	private void setTextItem(GameObject g){
		string cText = g.GetComponent<Text> ().text;
		foreach (string[] s in wordList) {
			// The first match in wordList order wins. With no match the label keeps its text, so
			// text not in the oldLanguage slot, such as a label changed by other code, is not
			// translated.
			if (sameString (s [(int)oldLanguage], cText)) {
				// When language equals oldLanguage this only uppercases the text in place.
				g.GetComponent<Text> ().text = s [(int)language].ToUpper();
				break;
			}
		}
	}

	/// <summary>
	/// Rebuilds an unlock label from scratch: translated text5 followed by the name held by the
	/// label's OVLocalizationHelper. The current text is never read, so these labels are translated
	/// whatever language they show.
	/// </summary>
	private void setUnlockTextItem(GameObject g){
		// Index 4 is text5, since wordList[k] holds text(k+1).
		string[] s = wordList [4];
		// Needs an OVLocalizationHelper on the same object, or the member access throws. Only the
		// translated part is uppercased; the name is appended as it is.
		g.GetComponent<Text> ().text = s [(int)language].ToUpper () + g.GetComponent<OVLocalizationHelper> ().name;
	}

	/// <summary>
	/// Public, so it can be called outside SetLanguage; it uses the language field as it stands.
	/// The result is haveValue, a space, text15 for that language uppercased, a space, then
	/// maxValue. haveValue 3 and maxValue 12 give 3 OUT OF 12 in English and 3 SUR 12 in French.
	/// </summary>
	public void setCounterItem(GameObject g){
		// Index 14 is text15.
		string[] s = wordList [14];
		// Both numbers come from the OVLocalizationHelper on the same object, which must be
		// present.
		g.GetComponent<Text> ().text = g.GetComponent<OVLocalizationHelper> ().haveValue + " " + s [(int)language].ToUpper() + " " + g.GetComponent<OVLocalizationHelper> ().maxValue;
	}

	/// <summary>
	/// Applies the same reverse lookup as setTextItem to each option of a Dropdown, then refreshes
	/// the caption.
	/// </summary>
	private void setDropDownOptions(GameObject g){
		// Options are edited in place through the list. An option with no match keeps its text.
		for (int i = 0; i < g.GetComponent<Dropdown> ().options.Count; i++) {
			foreach (string[] s in wordList) {
				// Same oldLanguage slot match as setTextItem. The break stops at the first array
				// that matches this option.
				if (sameString (s [(int)oldLanguage], g.GetComponent<Dropdown> ().options [i].text)) {
					g.GetComponent<Dropdown> ().options [i].text = s [(int)language].ToUpper ();
					break;
				}
			}
		}
		// Changing option text does not update the caption already shown, so RefreshShownValue
		// redraws it from the selected option's new text.
		g.GetComponent<Dropdown> ().RefreshShownValue ();
	}

}
