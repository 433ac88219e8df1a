/*
 * Localizes a UI label. On start it fills a two-dimensional string table with the game's interface
 * texts in nine languages, one column per language, and picks the column from the stored player
 * preference. On every frame it writes the row chosen in the inspector into the Text component on
 * this object or, failing that, on a child. Other scripts can read a single string with tran or
 * push one into the local Text with txt, but both give filled results only after Start has run.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Each instance owns its own table and fills it in its own Start, so a scene with many translated
/// labels holds one full copy per label.
/// </summary>
public class translate : MonoBehaviour
{
    /// <summary>
    /// Row this label shows each frame, set per object in the inspector. Rows 1 to 46 hold text,
    /// while row 0 and rows 47 to 154 stay null. Any value outside 0 to 154 makes Update throw
    /// IndexOutOfRangeException.
    /// </summary>
    public int rein;

    /// <summary>
    /// Language column, read once in Start and not changed afterwards. A new choice saved to
    /// preferences therefore shows only when Start runs on a fresh instance, such as after a scene
    /// load. Until Start runs it is 0, and column 0 holds no strings.
    /// </summary>
    private int lan;
    /// <summary>
    /// Indexed as [row, language]. Only rows 1 to 46 and columns 1 to 9 are ever filled, so row 0
    /// and column 0 are unused and numbering effectively starts at 1. Columns are 1 English, 2
    /// Spanish, 3 French, 4 German, 5 Italian, 6 Russian, 7 Chinese, 8 Portuguese and 9 Catalan.
    /// </summary>
    private string[,] trans = new string[155, 15];


    // Use this for initialization
    void Start()
    {
        // Falls back to column 1, English, when no language has been saved. The stored value is
        // used as is: 10 to 14 give null cells, and anything below 0 or above 14 makes every
        // lookup throw.
        lan = PlayerPrefs.GetInt("language", 1);

        //pt
        trans[1, 8] = "Bem-vindo";
        // Portuguese fills column 8, rows 1 to 46, like every other language block. The order of
        // the blocks does not matter because each one writes a different column.
        trans[2, 8] = "Inscrever-se!";
        trans[3, 8] = "Escreva seu nome";
        trans[4, 8] = "Digite o texto ...";
        trans[5, 8] = "Escreva seu e-mail";
        trans[6, 8] = "Começar!";
        trans[7, 8] = "Você pode verificar a nossa política de privacidade e termos de clicando serviço aqui";
        trans[8, 8] = "Toque";
        trans[9, 8] = "Histórico versão";
        trans[10, 8] = "créditos";
        trans[11, 8] = "Definições";
        trans[12, 8] = "Sair";
        trans[13, 8] = "simulador de vôo 2d";
        trans[14, 8] = "Escolha o seu vôo!";
        trans[15, 8] = "Saída";
        trans[16, 8] = "Chegada";
        trans[17, 8] = "Avançar";
        trans[18, 8] = "usar";
        trans[19, 8] = "De volta";
        trans[20, 8] = "Mosca!";
        trans[21, 8] = "Escolha o seu avião";
        trans[22, 8] = "Freios de velocidade";
        trans[23, 8] = "Trem de pouso";
        trans[24, 8] = "Flaps";
        trans[25, 8] = "+ velocidade";
        trans[26, 8] = "-Rapidez";
        trans[27, 8] = "inversor";
        trans[28, 8] = "Rapidez";
        trans[29, 8] = "dest.";
        trans[30, 8] = "É isso aí!";
        trans[31, 8] = "vôo final";
        trans[32, 8] = "controles";
        trans[33, 8] = "- Seta para baixo: Desça Plane.";
        trans[34, 8] = "- Seta para cima: Suba Plane.";
        trans[35, 8] = "- W: aumentar a velocidade.";
        trans[36, 8] = "- S: diminuir a velocidade.";
        trans[37, 8] = "- G: Retração / Deploy Gear.";
        trans[38, 8] = "- F: recolher os flaps / implantar.";
        trans[39, 8] = "- B: Speed \u200B\u200BBrake";
        trans[40, 8] = "Mude seu jeito";
        trans[41, 8] = "Volume";
        trans[42, 8] = "Apoio, suporte";
        trans[43, 8] = "Cardápio";
        trans[44, 8] = "Passageiros transportados";
        trans[45, 8] = "Aeroporto de chegada";
        trans[46, 8] = "Aeroporto de partida";
        //chinese

        trans[1, 7] = "欢迎";
        // Chinese fills column 7, rows 1 to 46. Because rows are matched by number alone, a line
        // moved to the wrong row shows that text under another label.
        trans[2, 7] = "注册！";
        trans[3, 7] = "写你的名字";
        trans[4, 7] = "输入文字...";
        trans[5, 7] = "写邮件";
        trans[6, 7] = "开始！";
        trans[7, 7] = "你可以在这里查看我们的隐私政策和服务点击条款";
        trans[8, 7] = "玩";
        trans[9, 7] = "版本更新日志";
        trans[10, 7] = "积分";
        trans[11, 7] = "设置";
        trans[12, 7] = "退出";
        trans[13, 7] = "2D飞行模拟器";
        trans[14, 7] = "选择您的航班！";
        trans[15, 7] = "离开";
        trans[16, 7] = "到达";
        trans[17, 7] = "预先";
        trans[18, 7] = "采用";
        trans[19, 7] = "背部";
        trans[20, 7] = "飞！";
        trans[21, 7] = "选择您的飞机";
        trans[22, 7] = "减速板";
        trans[23, 7] = "起落架";
        trans[24, 7] = "襟翼";
        trans[25, 7] = "+速度";
        trans[26, 7] = "-速度";
        trans[27, 7] = "换向器";
        trans[28, 7] = "速度";
        trans[29, 7] = "DEST。";
        trans[30, 7] = "而已！";
        trans[31, 7] = "结束飞行";
        trans[32, 7] = "控制";
        trans[33, 7] = " - 向下箭头：降序平面。";
        trans[34, 7] = " - 向上箭头：爬上飞机。";
        trans[35, 7] = " - W：提高速度。";
        trans[36, 7] = " -  S：降低速度。";
        trans[37, 7] = " -  G：收回/部署齿轮。";
        trans[38, 7] = " -  F：收回/部署襟翼。";
        trans[39, 7] = " -  B：速度制动";
        trans[40, 7] = "改变你的方式";
        trans[41, 7] = "体积";
        trans[42, 7] = "支持";
        trans[43, 7] = "菜单";
        trans[44, 7] = "运送乘客1";
        trans[45, 7] = "到达机场";
        trans[46, 7] = "出发机场";

        //English
        trans[1, 1] = "Welcome";
        // English is column 1 and also the default. Its rows serve as the key for choosing rein:
        // row 1 greets, rows 2 to 6 belong to the sign-up form, and rows 8 to 12 are the main menu
        // entries.
        trans[2, 1] = "Sign up!";
        trans[3, 1] = "Write your name";
        trans[4, 1] = "Enter text...";
        trans[5, 1] = "Write your mail";
        trans[6, 1] = "Start!";
        // Row 7 is the long line about the privacy policy and terms of service, and it is the
        // longest text in each language. A label showing it needs room for that length.
        trans[7, 1] = "You can check our privacy policy and terms of service clicking here";
        trans[8, 1] = "Play";
        trans[9, 1] = "Version Changelog";
        trans[10, 1] = "Credits";
        trans[11, 1] = "Settings";
        trans[12, 1] = "Quit";
        // Row 13 is the game's subtitle. Rows 14 to 21 cover choosing a flight and a plane,
        // including the departure and arrival captions and the back and fly buttons.
        trans[13, 1] = "2d flight simulator";
        trans[14, 1] = "Choose your flight!";
        trans[15, 1] = "Departure";
        trans[16, 1] = "Arrival";
        trans[17, 1] = "Advance";
        trans[18, 1] = "use";
        trans[19, 1] = "Back";
        trans[20, 1] = "Fly!";
        trans[21, 1] = "Choose your plane";
        // Rows 22 to 28 label the in-flight controls: speed brakes, landing gear, flaps, the two
        // speed buttons, reverser and the speed readout. Row 29 is the destination caption.
        trans[22, 1] = "Speed Brakes";
        trans[23, 1] = "Landing gear";
        trans[24, 1] = "Flaps";
        trans[25, 1] = "+Speed";
        trans[26, 1] = "-Speed";
        trans[27, 1] = "Reverser";
        trans[28, 1] = "Speed";
        trans[29, 1] = "dest.";
        trans[30, 1] = "That's it!";
        trans[31, 1] = "End flight";
        // Row 32 heads the help screen, and rows 33 to 39 each describe one key binding. Those key
        // letters appear in every language, so a binding change means editing all nine columns.
        trans[32, 1] = "Controls";
        trans[33, 1] = "- Down Arrow: Descend Plane.";
        trans[34, 1] = "- Up Arrow: Climb Plane.";
        trans[35, 1] = "- W: Increase Speed.";
        trans[36, 1] = "- S: Decrease Speed.";
        trans[37, 1] = "- G: Retract/Deploy Gear.";
        trans[38, 1] = "- F: Retract/Deploy Flaps.";
        trans[39, 1] = "- B: Speed Brake";
        // Rows 40 to 43 serve the settings and menu screens, and rows 44 to 46 caption the flight
        // summary with passengers and airports. A new row up to 154 fits the table, but it must be
        // filled in every column or that language shows null.
        trans[40, 1] = "Change it your way";
        trans[41, 1] = "Volume";
        trans[42, 1] = "Support";
        trans[43, 1] = "Menu";
        trans[44, 1] = "Transported Passangers";
        trans[45, 1] = "Arrival Airport";
        trans[46, 1] = "Departure Airport";
        //español

        trans[1, 2] = "Bienvenido";
        // Spanish fills column 2, rows 1 to 46.
        trans[2, 2] = "Ingresae";
        trans[3, 2] = "Escriba su nombre";
        trans[4, 2] = "Ingrese texto...";
        trans[5, 2] = "Escriba su correo electrónico";
        trans[6, 2] = "Empezar!";
        trans[7, 2] = "Usted puede consultar nuestros términos de servicio y condiciones haciendo click aquí";
        trans[8, 2] = "Jugar";
        trans[9, 2] = "Cambios en esta versión";
        trans[10, 2] = "Creditos";
        trans[11, 2] = "Configuración";
        trans[12, 2] = "Salir";
        trans[13, 2] = "2d flight simulator";
        trans[14, 2] = "Escoja su vuelo";
        trans[15, 2] = "Salidas";
        trans[16, 2] = "Llegada";
        trans[17, 2] = "Siguiente";
        trans[18, 2] = "Usar";
        trans[19, 2] = "Atrás";
        trans[20, 2] = "Vuela!";
        trans[21, 2] = "Escoja su avión";
        trans[22, 2] = "Speed Brakes";
        trans[23, 2] = "Tren de aterrizaje";
        trans[24, 2] = "Flaps";
        trans[25, 2] = "+velocidad";
        trans[26, 2] = "-Velocidad";
        trans[27, 2] = "Reversas";
        trans[28, 2] = "Velocidad";
        trans[29, 2] = "Destino";
        trans[30, 2] = "Eso es todo";
        trans[31, 2] = "Finalizar vuelo";
        trans[32, 2] = "Controles";
        trans[33, 2] = "- flecha abajo: Bajar avión.";
        trans[34, 2] = "- Flecha Arriba: Subir avión.";
        trans[35, 2] = "- W: Aumentar velocidad";
        trans[36, 2] = "- s: Bajar Velocidad";
        trans[37, 2] = "- G: Recoger/Desplegar el tren de aterrizaje";
        trans[38, 2] = "- F: Recoger/Desplegar Flaps";
        trans[39, 2] = "- b: Speed brake";
        trans[40, 2] = "Cambialo como quieras";
        trans[41, 2] = "Volumen";
        trans[42, 2] = "Soporte";
        trans[43, 2] = "Menú";
        trans[44, 2] = "Pasajeros transportados";
        trans[45, 2] = "Aeropuerto de llegada";
        trans[46, 2] = "Aeropuerto de salida";

        //rusa
        trans[1, 6] = "Добро пожаловать!";
        // Russian fills column 6, rows 1 to 46.
        trans[2, 6] = "Зарегистрируйся!";
        trans[3, 6] = "Напишите вашу имя";
        trans[4, 6] = "Введите текст ...";
        trans[5, 6] = "Напишите вашу почту";
        trans[6, 6] = "Старт!";
        trans[7, 6] = "Вы можете проверить нашу политику конфиденциальности и условия обслуживания, нажав здесь";
        trans[8, 6] = "Играть";
        trans[9, 6] = "Журнал изменений";
        trans[10, 6] = "Создатели";
        trans[11, 6] = "Настройки";
        trans[12, 6] = "Выйти";
        trans[13, 6] = "2-й Симулятор полета";
        trans[14, 6] = "Выбери свой полет!";
        trans[15, 6] = "Выезд";
        trans[16, 6] = "прибытие";
        trans[17, 6] = "Продвинутый";
        trans[18, 6] = "использовать";
        trans[19, 6] = "Назад";
        trans[20, 6] = "Лети!";
        trans[21, 6] = "Выбери свой самолет";
        trans[22, 6] = "Скорость тормоза";
        trans[23, 6] = "Шасси";
        trans[24, 6] = "Закрылки";
        trans[25, 6] = "+скорость";
        trans[26, 6] = "-Скорость";
        trans[27, 6] = "Реверс";
        trans[28, 6] = "скорость";
        trans[29, 6] = "";
        trans[30, 6] = "И это все!";
        trans[31, 6] = "Конец полета";
        trans[32, 6] = "Управление";
        trans[33, 6] = "- Down Arrow: Спустить самолет.";
        trans[34, 6] = "- Up Arrow: Залезть на самолет.";
        trans[35, 6] = "- W: Увеличить скорость.";
        trans[36, 6] = "- S: Уменьшить скорость.";
        trans[37, 6] = "- G: Убрать/Развернуть снаряжение.";
        trans[38, 6] = "- F: Убрать / развернуть закрылки.";
        trans[39, 6] = "- B: Быстрый тормоз";
        trans[40, 6] = "Измени его по-своему";
        trans[41, 6] = "громкость";
        trans[42, 6] = "Служба поддержки";
        trans[43, 6] = "Меню";
        trans[44, 6] = "Перевозимые пассажирах";
        trans[45, 6] = "Прибытие в аэропорт";
        trans[46, 6] = "Аэропорт вылета";

        //italiano

        trans[1, 5] = "Benvenuto";
        // Italian fills column 5, rows 1 to 46.
        trans[2, 5] = "Registrati!";
        trans[3, 5] = "Scrivi il tuo nome";
        trans[4, 5] = "Inserisci testo...";
        trans[5, 5] = "Scrivi la tua email";
        trans[6, 5] = "Inizia!";
        trans[7, 5] = "Puoi controllare la nostra normativa sulla privacy e i termini di servizio facendo clic qui";
        trans[8, 5] = "Gioca";
        trans[9, 5] = "Changelog della Versione";
        trans[10, 5] = "Crediti";
        trans[11, 5] = "Impostazioni";
        trans[12, 5] = "Chiudi";
        trans[13, 5] = "simulatore di volo 2d";
        trans[14, 5] = "Scegli il tuo volo!";
        trans[15, 5] = "Partenza";
        trans[16, 5] = "Arrivo";
        trans[17, 5] = "Avanza";
        trans[18, 5] = "usa";
        trans[19, 5] = "Indietro";
        trans[20, 5] = "Volo!";
        trans[21, 5] = "Scegli il tuo aereo";
        trans[22, 5] = "Aerofreni";
        trans[23, 5] = "Carrello di atterraggio";
        trans[24, 5] = "Flap";
        trans[25, 5] = "+ Velocità";
        trans[26, 5] = "- Velocità";
        trans[27, 5] = "Invertitore";
        trans[28, 5] = "Velocità";
        trans[29, 5] = "dest.";
        trans[30, 5] = "Questo è tutto!";
        trans[31, 5] = "volo End";
        trans[32, 5] = "controlli";
        trans[33, 5] = "- Freccia giù: Discesa Plane.";
        trans[34, 5] = "- Freccia: Climb Plane.";
        trans[35, 5] = "- W: aumentare la velocità.";
        trans[36, 5] = "- S: diminuire la velocità.";
        trans[37, 5] = "- G: Ritrarre / Deploy Gear.";
        trans[38, 5] = "- F: sollevamento / deploy flap.";
        trans[39, 5] = "- B: Velocità Brake";
        trans[40, 5] = "Cambiare modo tuo";
        trans[41, 5] = "Volume";
        trans[42, 5] = "Supporto";
        trans[43, 5] = "Menù";
        trans[44, 5] = "Passangers trasportati";
        trans[45, 5] = "Aeroporto di arrivo";
        trans[46, 5] = "Aeroporto di partenza";



        //germany

        trans[1, 4] = "Willkommen";
        // German fills column 4, rows 1 to 46.
        trans[2, 4] = "Anmelden!";
        trans[3, 4] = "Dein Name...";
        trans[4, 4] = "Text eingeben...";
        trans[5, 4] = "Deine E-mail...";
        trans[6, 4] = "Starte!";
        trans[7, 4] = "Sie können unsere Datenschutzrichtlinien und Natzungsbedingungen überprüfen, indem Sie hier klicken.";
        trans[8, 4] = "Spielen";
        trans[9, 4] = "Version Änderungsprotokoll";
        trans[10, 4] = "Credits";
        trans[11, 4] = "Einstellungen";
        trans[12, 4] = "Verlassen";
        trans[13, 4] = "2D Flugsimulator";
        trans[14, 4] = "Wähle deinen Flug!";
        trans[15, 4] = "Abflug";
        trans[16, 4] = "Ankunft";
        trans[17, 4] = "Fortschritt";
        trans[18, 4] = "benutzen";
        trans[19, 4] = "Zurück";
        trans[20, 4] = "Flieg!";
        trans[21, 4] = "Wähle dein Flugzeug";
        trans[22, 4] = "Bremsklappe";
        trans[23, 4] = "Fahrwerk";
        trans[24, 4] = "Flügelklappe";
        trans[25, 4] = "+Schub";
        trans[26, 4] = "-Schub";
        trans[27, 4] = "Schubumkehr";
        trans[28, 4] = "Geschwindigkeit";
        trans[29, 4] = "Ziel";
        trans[30, 4] = "Das war´s!";
        trans[31, 4] = "Flug beenden";
        trans[32, 4] = "Steuerung";
        trans[33, 4] = "- Pfeil unten: Flugzeug absenken";
        trans[34, 4] = "- Pfeil oben: Flugzeug steigt";
        trans[35, 4] = "- W: Schub erhöhen";
        trans[36, 4] = "- S: Schub verringern";
        trans[37, 4] = "- G: Fahrwerk ein-/ausfahren";
        trans[38, 4] = "- F: Flügelklappe ein-/ausfahren";
        trans[39, 4] = "- B: Bremsklappe";
        trans[40, 4] = "Änder es wie du möchtest";
        trans[41, 4] = "Lautstärke";
        trans[42, 4] = "Hilfe";
        trans[43, 4] = "Hauptmenü";
        trans[44, 4] = "transportiert Passangers";
        trans[45, 4] = "Ankunftsflughafen";
        trans[46, 4] = "Abflughafen";

        //francais

        trans[1, 3] = "Bienvenu";
        // French fills column 3, rows 1 to 46.
        trans[2, 3] = "S'inscrire!";
        trans[3, 3] = "Écrivez votre nom";
        trans[4, 3] = "Entrez du texte...";
        trans[5, 3] = "Écrivez votre courrier";
        trans[6, 3] = "Commencer!";
        trans[7, 3] = "Vous pouvez consulter notre politique de confidentialité et nos conditions de service en cliquant ici4";
        trans[8, 3] = "Jouer";
        trans[9, 3] = "Historique de version";
        trans[10, 3] = "Crédits";
        trans[11, 3] = "Paramètres";
        trans[12, 3] = "Quiter";
        trans[13, 3] = "Simulateur de vol 2D";
        trans[14, 3] = "Choisissez votre vol!";
        trans[15, 3] = "Départ";
        trans[16, 3] = "Arrivée";
        trans[17, 3] = "Avance";
        trans[18, 3] = "utiliser";
        trans[19, 3] = "Retour";
        trans[20, 3] = "Vole!";
        trans[21, 3] = "Choisissez votre avion";
        trans[22, 3] = "Freins";
        trans[23, 3] = "Train d'atterrissage";
        trans[24, 3] = "Volets";
        trans[25, 3] = "Vitesse +";
        trans[26, 3] = "Vitesse -";
        trans[27, 3] = "Inverseur";
        trans[28, 3] = "Vitesse";
        trans[29, 3] = "dest.";
        trans[30, 3] = "C'est tout!";
        trans[31, 3] = "Finir le vol";
        trans[32, 3] = "Contrôles";
        trans[33, 3] = "- Flèche vers le bas: faire descendre l'avion.";
        trans[34, 3] = "- Flèche vers le haut: Faire monter l'avion.";
        trans[35, 3] = "- W: Augmente la vitesse.";
        trans[36, 3] = "- S: Diminuer la vitesse.";
        trans[37, 3] = "- G: Rétracter/Déployer le train d'atterrissage.";
        trans[38, 3] = "- F: Rétracter/Déployer les volets.";
        trans[39, 3] = "- B: Freins";
        trans[40, 3] = "Changez-le à votre façon";
        trans[41, 3] = "Volume";
        trans[42, 3] = "Support";
        trans[43, 3] = "Menu";
        trans[44, 3] = "transporté Passagers";
        trans[45, 3] = "Aéroport d'arrivée";
        trans[46, 3] = "Aéroport de départ";
        //catala

        trans[1, 9] = "Benvingut!";
        // Catalan fills column 9, the highest column written. A further language would need a
        // column from 10 to 14, since the table has 15 columns, plus the matching stored language
        // value.
        trans[2, 9] = "Registra't!";
        trans[3, 9] = "Escriu el teu nom";
        trans[4, 9] = "Escriu el text...";
        trans[5, 9] = "Escriu la teva adreça de correu electronic";
        trans[6, 9] = "Començar!";
        trans[7, 9] = "Pots fer un ull a la nostra meravellosa política de privacitat i als nostres termes de servei clicant aquí.";
        trans[8, 9] = "Jugar";
        trans[9, 9] = "Canvi de versió";
        trans[10, 9] = "Credits";
        trans[11, 9] = "Configuració";
        trans[12, 9] = "Sortir";
        trans[13, 9] = "2d Flight simulator";
        trans[14, 9] = "Tria el teu vol!";
        trans[15, 9] = "Sortida";
        trans[16, 9] = "arribada";
        trans[17, 9] = "avançat";
        trans[18, 9] = "ús";
        trans[19, 9] = "enrrere";
        trans[20, 9] = "Enlairar-se!";
        trans[21, 9] = "Tria el teu avió";
        trans[22, 9] = "Frens";
        trans[23, 9] = "Tren d'aterratge";
        trans[24, 9] = "Flaps";
        trans[25, 9] = "+Velocitat";
        trans[26, 9] = "-Velocitat";
        trans[27, 9] = "Reverses";
        trans[28, 9] = "Velocitat";
        trans[29, 9] = "destinació";
        trans[30, 9] = "Això és tot!";
        trans[31, 9] = "Final del vol";
        trans[32, 9] = "Controls";
        trans[33, 9] = "- Fletxa avall: descendre l'avió";
        trans[34, 9] = "- Fletxa amunt: ascendre l'avió";
        trans[35, 9] = "- W: augmentar la velocitat";
        trans[36, 9] = "- S: disminuir la velocitat";
        trans[37, 9] = "- G: treure/desar Gear";
        trans[38, 9] = "- F: treure/desar Flaps";
        trans[39, 9] = "- B: fre de velocitat";
        trans[40, 9] = "Canvia-ho";
        trans[41, 9] = "Volum";
        trans[42, 9] = "Suport";
        trans[43, 9] = "pàgina principal";
        trans[44, 9] = "passatgers transportats";
        trans[45, 9] = "Aeroport d'arribada";
        trans[46, 9] = "L'aeroport de sortida";
    }

    // Update is called once per frame
    void Update()    {
        // The component is looked up on every frame instead of being cached, so a Text added or
        // removed at runtime is picked up. A Text on this object takes priority over any child.
        Text t = gameObject.GetComponent<Text>();
        if (t == null)
        {
            // Falls back to a Text found through the children, so the script can sit on a parent
            // such as a button whose label is a child. If no Text is found, the frame passes with
            // no change.
            t = gameObject.GetComponentInChildren<Text>();
        }
        if (t != null)
        {
            // Overwrites the text every frame, so text set on this Text by anything else is
            // replaced on the next frame. For example, stored language 4 with rein 20 shows
            // trans[20, 4], "Flieg!".
            t.text = trans[rein, lan];
        }
    }

    /// <summary>
    /// Returns the cell for the given row in the active language without touching any component.
    /// Rows 1 to 46 give text, other rows up to 154 give null, and an index outside 0 to 154
    /// throws. Called before Start, it reads column 0 and returns null.
    /// </summary>
    public string tran(int index)
    {
        return trans[index, lan];
    }

    /// <summary>
    /// Writes into the Text on this object only, with no child fallback, so it throws when this
    /// object has no Text. While this component is enabled, the next Update writes row rein back
    /// over the text set here.
    /// </summary>
    public void txt(int index)
    {
        gameObject.GetComponent<Text>().text = trans[index, lan];
    }
}
