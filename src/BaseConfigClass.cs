/*
 * Defines a tree of plain settings holders that have no behavior. Root sits at the top and carries
 * one UiConfig, GameCfgName, LanguagePath and GameUiStyle through its uiConfig, gameCfgName,
 * languagePath and gameUiStyle properties, next to flat strings, ints and string lists. Nothing
 * here reads or writes the values, so whatever code fills a Root decides them. No property has an
 * initializer, so until it is assigned each string, list and nested object is null and each int is
 * 0.
 */
using System.Collections.Generic;

public class BaseConfigClass
{
    /// <summary>
    /// Reached only through Root.uiConfig in this document, so check that uiConfig is not null
    /// before reading offlineGamelndex or the other members.
    /// </summary>
    public class UiConfig
    {
        public int offlineGamelndex { get; set; }
        public string exitFromCollection { get; set; }
        public int gameShowMode { get; set; }
    }
    public class GameCfgName
    {
        public string opt { get; set; }
        public string cfg { get; set; }
        public string nv { get; set; }
        public string fs { get; set; }
        public string srm { get; set; }
        public string ini { get; set; }
    }
    public class LanguagePath
    {
        public string game { get; set; }
        public string keeper { get; set; }
    }

    /// <summary>
    /// rect and touchAble are plain strings, so any parsing into coordinates or flags happens in
    /// the code that reads them.
    /// </summary>
    public class GameUiStyle
    {
        public int bgAlpha { get; set; }
        public string touchAble { get; set; }
        public string rect { get; set; }
        public int shrink { get; set; }
    }

    public class Root
    {
        public int wifi { get; set; }
        public string emuCfgDir { get; set; }
        public string inputCfgDir { get; set; }
        public string gameRomDir { get; set; }
        public string gameRomDirUserUSB { get; set; }
        public string gameRomDirUserTF { get; set; }
        public string gameRomMV { get; set; }
        public UiConfig uiConfig { get; set; }
        /// <summary>
        /// This list sits beside the single-string gameRomDirUserUSB and gameRomDirUserTF, and
        /// nothing here links them. It is null, not empty, until it is assigned.
        /// </summary>
        public List<string> gameRomDirUser { get; set; }
        public string gameRomExt { get; set; }
        public string stateDir { get; set; }
        public string stateName { get; set; }
        public string stateExt { get; set; }
        public string gameCfgDir { get; set; }
        public GameCfgName gameCfgName { get; set; }
        public string gameListPath { get; set; }
        public string gameIndexPath { get; set; }
        /// <summary>
        /// This is independent of gameIndexPath, so setting one leaves the other unchanged.
        /// </summary>
        public List<string> gameIndexPathArray { get; set; }
        public string gameDictionaryPath { get; set; }
        public string importListPath { get; set; }
        public string authListPath { get; set; }
        public string cashierCfgPath { get; set; }
        public string storageCleanerCfgPath { get; set; }
        public LanguagePath languagePath { get; set; }
        public string resBaseDir { get; set; }
        public string recordDir { get; set; }
        public int alwaysSelect { get; set; }
        public int keyboardPort { get; set; }
        public int joypadPort { get; set; }
        public int joypadSort { get; set; }
        public int absFilterThreshold { get; set; }
        public int exitMode { get; set; }
        public int pauseMenu { get; set; }
        public int autoExit { get; set; }
        public int quaTypeSwitch { get; set; }
        public string gameTransition { get; set; }
        public string uiTransition { get; set; }
        public string upTransition { get; set; }
        public string bootTransition { get; set; }
        public int disableGameState { get; set; }
        public string bootVideo { get; set; } // 启动视频
        public string bootVideoPath { get; set; } // 启动视频
        public string bootGame { get; set; }
        public List<string> totalGameView { get; set; }
        public int scanline { get; set; }
        public int screenScale { get; set; }
        public int volumeLoudspeaker { get; set; }
        public GameUiStyle gameUiStyle { get; set; }
        public int gamePauseDialog { get; set; }
        public string appProcName { get; set; }
        public int coinOnStart { get; set; }
        public int saveMemory { get; set; }
    }
}
