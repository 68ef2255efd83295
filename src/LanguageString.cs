/*
 * Holds the English text for every caption, label, prompt and message in the user interface, one
 * string per property. The user interface covers online login, menus, game lists and filters, coin
 * and credit settings, gamepad and lightgun mapping, Wi‑Fi setup, save states and factory reset.
 * Each entry is a public auto-property with both getter and setter and an initializer. A plain
 * `new LanguageString()` therefore starts with every entry filled in English, and any single entry
 * can be reassigned afterwards without touching the others. The class has no methods, constructor
 * logic or checks, so every value is only display text and nothing here acts on it.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Only the compiler-supplied parameterless constructor exists, and it runs every property
/// initializer below. An instance never begins with a null entry, although the public setters still
/// accept null or empty text later. `String` and `string` name the same type, and `String` compiles
/// here only because of `using System`.
/// </summary>
public class LanguageString
{
    /// <summary>
    /// Defaults to "en", which pairs with the English defaults of every other property. Because it
    /// is a plain settable property, assigning it changes no other entry; the texts must be
    /// replaced separately.
    /// </summary>
    public string keyword { get; set; } = "en";
    /// <summary>
    /// This first group covers login and online-battle captions. Each caption is an independent
    /// property, so changing one prompt here leaves related prompts such as the refresh or
    /// show-code captions unchanged.
    /// </summary>
    public String strHadLongin { get; set; } = "Logged";
    public String strIntoFightMesh { get; set; } = "Into Online Battle";
    public String strScanCodeByWeiXinIntoFightMesh { get; set; } = "Scan QR Code By Wechat Login Online Battle";
    public String strScanCodeByWeiXin { get; set; } = "Scan Code By Wechat";
    public String strFlashCodeByWeiXin { get; set; } = "Refresh QR Code By Wechat";
    public String strShowWeiXinCode { get; set; } = "Show Wechat QR Code";
    public String strLoadingData { get; set; } = "Loading Data";
    public String strLoginSuccess { get; set; } = "Login Successful";
    public String strSystemSettingMenu { get; set; } = "Setting Menu";
    /// <summary>
    /// This is a label only. The coin total it describes is not stored or computed in this class.
    /// </summary>
    public String strTotalCoin { get; set; } = "Total Coins";
    public string strBackSpace { get; set; } = "BackSpace";
    public string strBack { get; set; } = "Back";
    /// <summary>
    /// Success and failure texts come in separate properties, for example strRestoredAllConfig and
    /// strRestoredAllConfigError. Each outcome keeps its own wording, and changing one does not
    /// update the other.
    /// </summary>
    public string strRestoredAllConfig { get; set; } = "Restore Default Config Succeeded";
    public string strRestoredAllConfigError{get; set;} = "Restore Config Error";
    public string strCleanedTotalCoin { get; set; } = "Coins Cleared";
    public string strCleanTotalCoinError { get; set; } = "Clear Total Coins Data Error";
    public string strSaveAndExit { get; set; } = "Save And Exit";
    public string strRestoreAndExit { get; set; } = "Restore And Exit";
    /// <summary>
    /// This and strRestoring are full sentences that ask the user to keep the power on. They are
    /// held as complete strings, not built from parts.
    /// </summary>
    public string strSaving { get; set; } = "Saving Settings, Do Not Turn Off The Power";
    public string strRestoring { get; set; } = "Restoring Settings, Do Not Turn Off The Power";
    public String strGameCollectTotal { get; set; } = "Total Favorites";
    public String strGameShowTotal { get; set; } = "Total Show";
    public String srtGameTotal { get; set; } = "Total Games";
    public String strDifficulty { get; set; } = "Difficulty";
    public String strLife { get; set; } = "Life";
    /// <summary>
    /// The default is the four-letter word "Null", an ordinary non-null string. Code comparing this
    /// property against a null reference will find it set.
    /// </summary>
    public String strLifeNull { get; set; } = "Null";
    public String strAllSetlikeThis { get; set; } = "Apply To All Games";
    public String strEditCollectList { get; set; } = "Edit Favorites list";
    public String strEditGametList { get; set; } = "Edit Game List";
    public String strShow { get; set; } = "Show";
    public String strHide { get; set; } = "Hide";
    public String strShowAll { get; set; } = "Show All";
    public String strOnlyShowSelect { get; set; } = "Only Show Select";
    public String strCollect { get; set; } = "Favorite";
    public String strUnCollect { get; set; } = "UnFavorite";
    public String strUnCollectAll { get; set; } = "Unlock All Favorites";
    public String strAbleByEmu { get; set; } = "Emulator ON/OFF";
    public String srtPage { get; set; } = "Page";
    public String strTime { get; set; } = "Time";
    public String strCredit { get; set; } = "Credit";
    public String strFreePlayMode { get; set; } = "Free Play";
    /// <summary>
    /// The "(S)" is literal text in the value, not a placeholder, so it appears exactly as written.
    /// </summary>
    public String strPleaseInsertCoin { get; set; } = "Please Insert Coin(S)";
    public String strPlayTime { get; set; } = "Play Time";
    public String strMinutes { get; set; } = "Minutes";
    public String strBackMainMenu { get; set; } = "Back Main Menu";
    public String strFunMenu { get; set; } = "Menu";
    public String strOK { get; set; } = "OK";
    public String strHelpMenu { get; set; } = "Help";
    public String strSeachTittle { get; set; } = "Search Game";
    /// <summary>
    /// The Tittle and Content properties form pairs by name: SeachTittle/SeachContent,
    /// IntoGameTittle/IntoGameContent and IntoHelpTittle/IntoHelpContent. Each content value holds
    /// the button hint, for example "MENU" or "Press 1P A", that goes with its title.
    /// </summary>
    public String strSeachContent { get; set; } = "MENU";
    public String strIntoGameTittle { get; set; } = "Load Game";
    public String strIntoGameContent { get; set; } = "Press 1P A";
    public String strIntoHelpTittle { get; set; } = "Help";
    public String strIntoHelpContent { get; set; } = "Press 1P C";
    public String strExitGameTittle { get; set; } = "Exit Game";
    /// <summary>
    /// These exit-mode texts describe button combinations in words only. The hold durations and
    /// buttons they mention are not timed or checked anywhere in this class.
    /// </summary>
    public String strExitMode_start3sExit { get; set; } = "Hold Start Button For 3 Seconds";
    /// <summary>
    /// The duration shown to the user comes from the value, which reads three seconds. The "2s" in
    /// the property name has no effect on the text.
    /// </summary>
    public String strExitMode_start2sPauseMenu { get; set; } = "Hold 1P Start For 3 Seconds To Show";
    public String strExitMode_start_coin { get; set; } = "Hold Start Button + Insert Coin";
    public String strExitMode_PauseContent { get; set; } = "Press Pause Button";
    public String strHelpTips_Warning_ClearCoin { get; set; } = "You Will Lose The Credits In The Game When You Exit";
    public String strHelpTips_Warning_CheckCoin { get; set; } = "Show Pause Menu To View Stock Credits";
    public String strUpDownSelect { get; set; } = "Select";
    public String strLRpage { get; set; } = "Page";
    public String strPause { get; set; } = "Pause Menu";
    public String strTotalGames { get; set; } = "Games";
    public String strAnyChar { get; set; } = "Any Alphabet";
    public String strRecently { get; set; } = "Recently";
    public String strSeach { get; set; } = "Search";
    public String strFristChar { get; set; } = "Frist Alphabet Order";
    public String str3DGame { get; set; } = "3D Game";
    public String str3P4P { get; set; } = "3/4 Players";
    public String strLightGun { get; set; } = "LightGun";
    public String strFighting { get; set; } = "Fighting";
    public String strAction { get; set; } = "Action";
    public String strShooting { get; set; } = "Shooting";
    public String strSport { get; set; } = "Sport";
    public String strPuzzle { get; set; } = "Puzzle";
    /// <summary>
    /// These emulator display names run to the Atari Lynx entry and continue with NAOMI and
    /// ATOMISWAVE further down. Some values are short labels like "FBA" and "FC", while others are
    /// spelled out, such as "Nintendo 64".
    /// </summary>
    public String strEmuName_FBA { get; set; } = "FBA";
    public String strEmuName_MAME { get; set; } = "MAME";
    public String strEmuName_PSP { get; set; } = "PSP";
    public String strEmuName_PS1 { get; set; } = "PlayStation";
    public String strEmuName_DC { get; set; } = "Dreamcast";
    public String strEmuName_N64 { get; set; } = "Nintendo 64";
    public String strEmuName_FC { get; set; } = "FC";
    public String strEmuName_SFC { get; set; } = "SFC";
    public String strEmuName_MD { get; set; } = "MEGA DRIVE";
    public String strEmuName_GB { get; set; } = "GameBoy";
    public String strEmuName_GBA { get; set; } = "GameBoy Advance";
    public String strEmuName_GBC { get; set; } = "GameBoy Color";
    public String strEmuName_MSXC { get; set; } = "MSXC";
    public String strEmuName_MSX2 { get; set; } = "MSX2";
    public String strEmuName_A26 { get; set; } = "Atari 2600";
    public String strEmuName_A78 { get; set; } = "Atari 7800";
    public String strEmuName_ALYNX { get; set; } = "Atari Lynx";
    public String strRecentlyPlay { get; set; } = "Recently Played";
    public String strSeachByName { get; set; } = "Search By Name";
    public String strShowByFristChar { get; set; } = "Show By Frist Alphabet";
    public String strOnlyShowThisType { get; set; } = "Only Show This Type";
    public String strpPlayer3 { get; set; } = "3 Players";
    public String strPlayer4 { get; set; } = "4 Players";
    public String strHot { get; set; } = "Hot";
    public String strTrain { get; set; } = "AES";
    /// <summary>
    /// The digit count appears only inside the text. Nothing in this class checks the length of any
    /// password or code the user enters.
    /// </summary>
    public string strPleaseInput8Nums { get; set; } = "Please Enter 8 Nums";
    public string strPleaseInputPWDIntoRoom { get; set; } = "Please Enter Password Join Room";
    public string strPleaseInputPWD { get; set; } = "Please Enter Password";
    public string strNoPWD { get; set; } = "No Password";
    public string strPleaseInput_InvitationCode { get; set; } = "Please Enter Invitation Code";
    public string strPWDError { get; set; } = "Password Error";
    public string strPWDChangeTo { get; set; } = "Password Change To";
    public string strRestoredPWD { get; set; } = "Default password restored";
    public string strRestorPWDError { get; set; } = "Restore Password Error";
    public string strClearCoins { get; set; } = "Clear Total Coins Data";
    public string strChangePWD { get; set; } = "Change Password";
    public string strRestorePWD { get; set; } = "Restore Password";
    /// <summary>
    /// Enabled/Disabled is one of several on/off wordings kept as separate properties, alongside
    /// strOpen/strClose, strON/strOFF and strShowed/strHided.
    /// </summary>
    public string strAbled { get; set; } = "Enabled";
    public string strDisabled { get; set; } = "Disabled";
    public string strChange { get; set; } = "Change";
    public string strAutoConfig { get; set; } = "Auto Config unassigned buttons";

    public string strStopConfig { get; set; } = "Stop Config";

    public string strStopButtonTest { get; set; } = "Hold 3 Seconds Stop Test";
    public string strButtonSet { get; set; } = "Start Mapping";
    public string strButtonTest { get; set; } = "IO Test";
    public string strInitButton { get; set; } = "Init Gamepad";
    public string strkeyBoard_default_NoChange { get; set; } = "System Default Button Mapping";
    public string strkeyBoardScheme { get; set; } = "Custom Mapping";
    public string strButton { get; set; } = "Button";
    public string strShipThisButton { get; set; } = "Ship This Button";
    /// <summary>
    /// strOpen, strON and strShowed all default to "ON", and their OFF counterparts all default to
    /// "OFF". They are still distinct properties, so translating one of them leaves the other two
    /// unchanged.
    /// </summary>
    public String strOpen { get; set; } = "ON";
    public String strClose { get; set; } = "OFF";

    public String strWifiConfig { get; set; } = "Wifi Config";
    public String strButtonConfig { get; set; } = "Button Config";
    public String strSystemConfig { get; set; } = "System Config";
    public String strGameConfig { get; set; } = "Game Config";
    /// <summary>
    /// This is the caption for the bookkeeping menu. The coin data it refers to lives outside this
    /// class.
    /// </summary>
    public String strCoinMgr { get; set; } = "Book Keeping";
    public String strBuildSpeark { get; set; } = "Built-In Speaker";
    public String strBootMovie { get; set; } = "Boot Demo Movies";
    public String strLanguage { get; set; } = "Language";
    public String strSaveExit { get; set; } = "Save and Exit";
    public String strResetExit { get; set; } = "Restore Factory and Exit";
    public string strIOTest { get; set; } = "IO Test";
    public string strConsoleConfig { get; set; } = "Console Config";
    public string strJoypadConfig { get; set; } = "Gamepad Config";

    public string strCoinToCredit { get; set; } = "Coin/Credit";
    public string strExitMode { get; set; } = "Exit Mode";
    public string strAutoExit { get; set; } = "Auto Exit";
    public string strSelectMode { get; set; } = "Select Mode";
    public string strQualityMode { get; set; } = "HD Quality Mode";
    public string strScanLine { get; set; } = "Scan Line";
    public string strGameMode { get; set; } = "Game Mode";
    public string strTimeMode { get; set; } = "Time Mode";
    public string strTimePrice { get; set; } = "Time Per Credit";
    public string strJoypadMode { get; set; } = "Gamepad Mode";
    public string strFreePlay { get; set; } = "Free Play";
    /// <summary>
    /// Seventeen coin-ratio labels run through this block: one coin for one credit, two to nine
    /// coins for one credit, and one coin for two to nine credits. For example, str3Coin1Credit
    /// reads "3 Coin 1 Credit". These are text only, and no ratio is calculated from them.
    /// </summary>
    public string str1Coin1Credit { get; set; } = "1 Coin 1 Credit";
    public string str2Coin1Credit { get; set; } = "2 Coin 1 Credit";
    public string str3Coin1Credit { get; set; } = "3 Coin 1 Credit";
    public string str4Coin1Credit { get; set; } = "4 Coin 1 Credit";
    public string str5Coin1Credit { get; set; } = "5 Coin 1 Credit";
    public string str6Coin1Credit { get; set; } = "6 Coin 1 Credit";
    public string str7Coin1Credit { get; set; } = "7 Coin 1 Credit";
    public string str8Coin1Credit { get; set; } = "8 Coin 1 Credit";
    public string str9Coin1Credit { get; set; } = "9 Coin 1 Credit";
    public string str1Coin2Credit { get; set; } = "1 Coin 2 Credit";
    public string str1Coin3Credit { get; set; } = "1 Coin 3 Credit";
    public string str1Coin4Credit { get; set; } = "1 Coin 4 Credit";
    public string str1Coin5Credit { get; set; } = "1 Coin 5 Credit";
    public string str1Coin6Credit { get; set; } = "1 Coin 6 Credit";
    public string str1Coin7Credit { get; set; } = "1 Coin 7 Credit";
    public string str1Coin8Credit { get; set; } = "1 Coin 8 Credit";
    public string str1Coin9Credit { get; set; } = "1 Coin 9 Credit";

    /// <summary>
    /// The three minutes appear only in the wording. No timer value is stored here.
    /// </summary>
    public string strExitBy3min { get; set; } = "After 3 Mins";
    public string strWithCoin { get; set; } = "With Coin";
    public string strAwlas { get; set; } = "Always";
    public string strShowAllGame { get; set; } = "Show All";
    public string strOnlyShowHomeGame { get; set; } = "Only Show Home Game";
    public string strOnlyShowArcadeGame { get; set; } = "Only Show Arcade Game";
    public string strHomeGamePlayWithTime { get; set; } = "Home Game Timer Only";
    public string strAllPlayWithTime { get; set; } = "All Timer";
    public string strStartAndCoin { get; set; } = "Hold Start + Insert Coin";
    /// <summary>
    /// As with the exit-mode texts above, the value says three seconds, and that text is what gets
    /// displayed.
    /// </summary>
    public string strStart2secondExit { get; set; } = "Hold Start 3 Seconds Exit";
    public string strStart2secondPause { get; set; } = "Hold Start 3 Seconds Pause";
    public string strButtonStart { get; set; } = "Start";
    public string strButtonPause { get; set; } = "Pause";
    public string strDpad { get; set; } = "Dpad";
    public string strLeftStick { get; set; } = "Left Stick";
    public string strRightStick { get; set; } = "Right Stick";
    public string strUP { get; set; } = "Up";
    public string strDown { get; set; } = "Down";
    public string strLeft { get; set; } = "left";
    public string strRight { get; set; } = "Right";

    /// <summary>
    /// The parentheses and the spaces inside them are part of the value. Text placed next to it
    /// does not need to add its own brackets.
    /// </summary>
    public string strHold1s { get; set; } = "( Hold This Button For 1 Second )";

    /// <summary>
    /// This is a single long warning sentence that includes the "Timed Out!" prefix. Any timeout
    /// behaviour it describes happens outside this class.
    /// </summary>
    public string strWarning_NotSetStart { get; set; } = "Timed Out! Start Button Not Mapped! Please ReInitialize Again";
    public string strUserTips { get; set; } = "Tips: In [Pause Menu]-[Console Config] To Use";

    public string strConnetSSID { get; set; } = "Connect Network";
    /// <summary>
    /// The "more than 6 nums" rule exists only in this message. This class enforces no minimum
    /// length on a Wi‑Fi password.
    /// </summary>
    public string strPleaseInput6Nums { get; set; } = "Please Enter WiFi Password of more than 6 nums";
    public string strInputSSID { get; set; } = "Please Enter a Network Name";
    public string strForgetPWD { get; set; } = "Forget Passwords";
    public string strConnectingSSID { get; set; } = "Connecting to network...";
    public string strConnectSSIDSuccess { get; set; } = "Connection succeeded!";
    public string strConnectSSIDFail { get; set; } = "WIFI Connection Failed! Please Check Password!";
    public string strForgetingPWD { get; set; } = "Clearing saved Passwords";

    public string strPlayer { get; set; } = "Player";
    public string strContiune { get; set; } = "Continue";
    public string strloadSaveData { get; set; } = "Load Process";
    public string strSaveData { get; set; } = "Save Process";
    public string strScreenScale { get; set; } = "Game Screen Scale";
    public string strAutoFire { get; set; } = "AutoFire";
    public string strON { get; set; } = "ON";
    public string strOFF { get; set; } = "OFF";
    /// <summary>
    /// Coin1P through Coin4P and Exit have no "str" prefix, unlike most entries, but they are
    /// ordinary string properties like the rest. Each holds one player's insert-coin message.
    /// </summary>
    public string Coin1P { get; set; } = "1P Insert 1 Coin";
    public string Coin2P { get; set; } = "2P Insert 1 Coin";
    public string Coin3P { get; set; } = "3P Insert 1 Coin";
    public string Coin4P { get; set; } = "4P Insert 1 Coin";
    /// <summary>
    /// Exit ("Exit Game") and strExit ("Exit") are separate properties with different defaults.
    /// Code that reads one does not see changes made to the other.
    /// </summary>
    public string Exit { get; set; } = "Exit Game";
    public string strSystemMsg { get; set; } = "System Information";
    /// <summary>
    /// This is a complete message about the mainboard check. The check itself is not performed
    /// here.
    /// </summary>
    public string strLockBoard { get; set; } = "The Mainboard Check Error, Please Contact The Product Seller";
    public string strDownloading { get; set; } = "New Version Release! Downloading Data";
    public string stringLoginOut { get; set; } = "Logout";
    public string strCreatRoom { get; set; } = "Create room";
    public string strPublicRoom { get; set; } = "Unlocked Room (Anyone Can Join)";
    public string strPrivateRoom { get; set; } = "Locked Room (Need Invitation Code)";
    public string strNewJoypadPlugTips { get; set; } = "You Have Inserted a New Type of Gamepad, Please Enter [System Settings] To Initialize The Buttons of The Gamepad";
    public string strNoRomFile { get; set; } = "No Game ROM files";
    public string strParamError { get; set; } = "Game Files Some Errors, The Game Cannot Run";
    public string strAutoConfiging { get; set; } = "Auto Mapping...";
    public string strGamePausing { get; set; } = "Pause";
    public string strPleaseSetButtonInGame { get; set; } = "Please Mapping Button In Game";
    public string strSchemesInUsing { get; set; } = "This Custom Mapping in use";
    public string strDedicatedButtonScheme { get; set; } = "Special Button Custom";
    public string strLoadSaveDataSuccess { get; set; } = "Load Process Completed";
    public string strSaveSaveDataSuccess { get; set; } = "Save Process Completed";

    public string strSaveSaveDataFail { get; set; } = "Save Process Fail";
    public string strNullSaveData { get; set; } = "Null Process";
    /// <summary>
    /// The 4:3 and 16:9 confirmations are two fixed sentences. The ratio is written into each
    /// string rather than inserted at run time.
    /// </summary>
    public string strScreenScaleSwitched43 { get; set; } = "Screen Scale Has Been Switched To 4:3";
    public string strScreenScaleSwitched169 { get; set; } = "Screen Scale Has Been Switched To 16:9";
    public string strPlayTimeRemaining { get; set; } = "Play Time Remaining";
    public string strSecond { get; set; } = "Second";
    /// <summary>
    /// strShowed and strHided default to "ON" and "OFF", not to "Shown" or "Hidden". Whatever text
    /// is set on these properties is what gets displayed.
    /// </summary>
    public string strShowed { get; set; } = "ON";
    public string strHided { get; set; } = "OFF";
    public string strInitJoyPadTips { get; set; } = "Please Enter [System Settings] To Initialize The Buttons of The Gamepad";

    /// <summary>
    /// These two names add to the emulator name list that begins with strEmuName_FBA.
    /// </summary>
    public string strEmuName_NAOMI { get; set; } = "NAOMI";
    public string strEmuName_AW { get; set; } = "ATOMISWAVE";
    public string strConfigDifficultyLife { get; set; } = "Difficulty & Life Config";
    
    
    public string strEnterSyatemSetting { get; set; } = "Entering Setting Menu";

    public string strNowLoading { get; set; } = "Now Loading...";
    public string strSaveing { get; set; } = "Now Saving...";
    public string strChangeLanguage { get; set; } = "Changing Language ...";
    public string strRestoringTips { get; set; } = "Restoring ...";
    public string strRestoringGameConfig { get; set; } = "Restoring Game Config...";
    public string strRestoringButtonConfig { get; set; } = "Restoring Button Config...";
    public string strRestoringSystemConfig { get; set; } = "Restoring System Config...";
    /// <summary>
    /// The _384 properties form a second set of texts alongside earlier entries, and they share an
    /// identical default only in this entry, where strUserTips_384 matches strUserTips. The others
    /// are mostly shorter, such as "Auto" next to strAutoConfig's longer text, or "Mapping" next to
    /// strButtonConfig's "Button Config". Changing an entry in one set does not change its partner.
    /// </summary>
    public string strUserTips_384 { get; set; } = "Tips: In [Pause Menu]-[Console Config] To Use";
    public string strAutoConfig_384 { get; set; } = "Auto";
    public string strStopConfig_384 { get; set; } = "Stop";
    public string strStopButtonTest_384 { get; set; } = "Stop";
    public string strButtonConfig_384 { get; set; } = "Mapping";
    /// <summary>
    /// The value ends with a space, so text appended directly after it is separated by one space.
    /// Without a following word the displayed text ends in a space.
    /// </summary>
    public string strPleaseSetButtonInGame_384 { get; set; } = "Please Set ";
    public string strHold1s_384 { get; set; } = "Press & Hold 1 Second";
    public string strButtonTest_384 { get; set; } = "IO Test";
    public string strAnalogInput { get; set; } = "Analog";
    public string strOnlyAnalog { get; set; } = "Only Analog";
    public string strOnlyButton { get; set; } = "Only Direction";
    public string strAnalogButton { get; set; } = "Analog & Direction";
    /// <summary>
    /// The value ends with a colon and a space, so a value concatenated onto it reads cleanly, for
    /// example "Analog Input Change To: Only Analog". strUseThis below instead starts with a space,
    /// so it can be appended directly after other text.
    /// </summary>
    public string strChangeAnalog { get; set; } = "Analog Input Change To: ";
    public string strUseThis { get; set; } = " Use This";
    public string strIOTesting { get; set; } = "IO Testing";
    public string strRecommendedUseThis { get; set; } = "This game default button has been optimized and recommended";
    public string strUsingThis { get; set; } = "This Custom Mapping in use";
    public String strHold1s_StartButtonConfig { get; set; } = "Hold 3 Sec Start Mapping";
    public String strHold3sStopButtonTest { get; set; } = "Hold 3 Seconds Stop Test";
    public String strFactoryAndClearUserData { get; set; } = "Restore Factory Setting And Clear User Data";
    /// <summary>
    /// The "\n" escape puts a real line break into the string, so the warning displays on two lines
    /// wherever line breaks are rendered.
    /// </summary>
    public String strUserDataLoseTips { get; set; } = "User data will be lost.\nPlease be careful!";
    public string strYes { get; set; } = "Yes";
    public string strNo { get; set; } = "No";
    public string strUnconnected { get; set; } = "Unconnected";
    public string strConnected { get; set; } = "Connected";
    public String strNetworkTest { get; set; } = "Network Quality Test";
    public string strPauseButton { get; set; } = "Use Select Button to Pause";
    public string strCrosshairSetting { get; set; } = "Crosshair Setting";
    public string strStartCrosshairSetting { get; set; } = "Start Crosshair Setting";
    /// <summary>
    /// This is the short "Exit" label, separate from the Exit property's "Exit Game".
    /// </summary>
    public string strExit { get; set; } = "Exit";
    public string strOnlineGame { get; set; } = "Online Game";
    public string strLightgunIOTest { get; set; } = "Lightgun IO Test";
    public string strLightgunCrosshairSetting { get; set; } = "Lightgun Crosshair Setting";
    public String strTarget { get; set; } = "Target";
    public String strCrosshairSettingFinish { get; set; } = "Crosshair Setting Saving";
    public string strTimeout { get; set; } = "Timeout";
    public string strCrosshairSettingError { get; set; } = "Crosshair Setting Error";
    /// <summary>
    /// This instruction names a hardware switch and a cable. It is display text only and performs
    /// no check that the switch is set.
    /// </summary>
    public string strLightgunSW1 { get; set; } = "Set the SW1 before connecting the USB cable";
    /// <summary>
    /// This is the last property. Any new text added to the class needs its own property with an
    /// English initializer, so that a newly created instance still starts with no missing entries.
    /// </summary>
    public String strCrosshair { get; set; } = "Crosshair";
}
