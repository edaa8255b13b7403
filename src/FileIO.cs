/*
 * Saves, loads, lists and deletes game profiles and dungeon-run records, keeping each one both on
 * local storage and on a remote server. SerializeObject turns a profile's SaveData into XML,
 * compresses it with deflate and encodes it as hex. SaveToDisk writes it to a per-account folder
 * and a shared folder, SaveToWeb posts it, and DeserializeObject reverses the encoding and rejects
 * saves older than a cutoff. Disk loads pick the newer of the two local copies and fall back to
 * the server when neither exists. Every network call is a coroutine that polls a WWW request every
 * 0.2 seconds up to a timeout, and reports back only by raising EventManager events and updating
 * shared state on InfoCarrier.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// The only fields are the version and the endpoint strings, which never change, so instances do
/// not differ; all shared state lives on InfoCarrier. SerializeObject and LoadFromDisk are also run
/// on ThreadManager tasks by the async sequences, and they touch only their arguments and the
/// version field.
/// </summary>
public class FileIO {

    /// <summary>
    /// Stamped into every save by SerializeObject, compared against loaded saves in
    /// DeserializeObject, and sent to the server by CheckForUpdate.
    /// </summary>
    private int version = 57; //must be incremented every time the game version is changed
    /// <summary>
    /// Endpoint for profile save, load, delete, compare and profile-list requests. Each request
    /// appends a fresh Guid to the query value, so every request URL differs.
    /// </summary>
    private string saveLoadURL = "http://saves.example/SaveLoad.php?junkData=";
    /// <summary>
    /// Endpoint for uploading and downloading dungeon-run records in WWWsaveRun and WWWloadRuns,
    /// also suffixed with a new Guid per request.
    /// </summary>
    private string saveLoadRunsURL = "http://saves.example/SaveLoadRunData.php?junkData=";
    /// <summary>
    /// Endpoint shared by single stat events in WWWsaveStat and batched stat increments in
    /// WWWsaveStatAccumulate.
    /// </summary>
    private string saveStatsURL = "http://saves.example/SaveStatsData.php?junkData=";
    /// <summary>
    /// Endpoint that receives the local version number; WWWcheckUpdates passes its response text on
    /// unchanged.
    /// </summary>
    private string checkUpdateURL = "http://saves.example/CheckUpdate.php?junkData=";

    public FileIO()
    {

    }

    /// <summary>
    /// Read-only access to the save format version, the same number SerializeObject writes into
    /// each save.
    /// </summary>
    public int Version
    {
        get { return version; }
    }

    /// <summary>
    /// A parameterless UTF8Encoding does not throw on invalid byte sequences; it replaces them with
    /// the replacement character, so malformed input still yields a string.
    /// </summary>
    public string UTF8ByteArrayToString(byte[] characters)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        String constructedString = encoding.GetString(characters);
        return (constructedString);
    }

    /// <summary>
    /// Inverse of UTF8ByteArrayToString. A null string makes GetBytes throw ArgumentNullException.
    /// </summary>
    public byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }

    /// <summary>
    /// Produces the text that is stored on disk and sent to the server. The save is stamped with
    /// the current version and written as XML under a root element named save. The XML is then
    /// deflate-compressed and turned into a hex string. The passed SaveData is modified, and during
    /// AsyncSaveSequence this runs on a worker thread.
    /// </summary>
    public string SerializeObject(SaveData save)
    {
        XmlDocument xmlDoc = new XmlDocument();
        // Stamping here means DeserializeObject will find this version number in the XML once it
        // has been decompressed.
        save.version = version;
        XmlSerializer xmlSerializer = new XmlSerializer();
        // Members marked with XmlIgnoreAttribute are left out of the XML.
        xmlSerializer.SerializationIgnoredAttributeType = typeof(XmlIgnoreAttribute);
        xmlSerializer.Serialize(save, "save", xmlDoc);
        // The hex form cannot contain the Version property marker, and that is how
        // DeserializeObject tells it apart from raw XML.
        return MyBitConverter.ByteArrayToHexString(Ionic.Zlib.DeflateStream.CompressString(xmlDoc.OuterXml));
    }

    /// <summary>
    /// Entry point for saving a profile. Both branches make the same four writes in the same order;
    /// the async branch only moves serialization onto a worker thread. The first disk write and the
    /// first web write store the profile name itself as the content of the profile named default,
    /// which records the profile saved last. The next two writes store the serialized save under
    /// the profile's own name.
    /// </summary>
    public void SerializeAndSave(SaveData _saveData, string _profileName, int _orderStamp, bool _async)
    {
        if (_async == true)
        {   // mimic single-threaded logic
            // Returns before anything is written; the writes happen on later frames, once the
            // worker task has finished.
            AutoSingletonBehaviour<CoroutineUtils>.instance.StartCoroutine(AsyncSaveSequence(_saveData, _profileName, _orderStamp));
        }
        else
        {
            // Serialization happens on the calling thread here, so every disk write has finished
            // when this method returns, while the web uploads still run as coroutines.
            string saveString = SerializeObject(_saveData);
            SaveToDisk("default", 0, _profileName);
            SaveToDisk(_profileName, _orderStamp, saveString);
            // The default record is sent with order stamps of 0. The real record goes with the
            // save's OrderStampUpload, and an out_of_order reply to it makes WWWsave start
            // CompareSave.
            SaveToWeb("default", 0, 0, _profileName);
            SaveToWeb(_profileName, _orderStamp, _saveData.OrderStampUpload, saveString);
        }
    }
    
    /// <summary>
    /// Writes text to a file without leaving it half-written. A missing file is created directly.
    /// An existing file is replaced through a sibling file ending in .write, which FileInfo.Replace
    /// moves over the target while keeping the previous content as .bak. Returns false only when
    /// given null; I/O errors reach the caller.
    /// </summary>
    public bool WriteFileToDisk(FileInfo _fileInfo, string _data)
    {
        if (_fileInfo != null)
        {
            if (!_fileInfo.Exists)
            {
                StreamWriter sw = _fileInfo.CreateText();
                sw.Write(_data);
                sw.Close();
            }
            else
            {
                // Writing to a separate file first means that a failure during Write leaves the
                // existing file untouched.
                FileInfo _tempFile = new FileInfo(_fileInfo.FullName + ".write");
                StreamWriter sw = _tempFile.CreateText();
                sw.Write(_data);
                sw.Close();

                // After this call the .bak file holds the content the target had before, and any
                // older .bak with that name is overwritten.
                _tempFile.Replace(_fileInfo.FullName, _fileInfo.FullName + ".bak");
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Coroutine form of SerializeAndSave. It serializes on a ThreadManager task, yields until that
    /// task completes, then makes the same disk and web writes as the synchronous branch, in the
    /// same order, back on the coroutine.
    /// </summary>
    private IEnumerator AsyncSaveSequence(SaveData _saveData, string _profileName, int _orderStamp)
    {
        ThreadTask<string> serializeTask = ThreadManager.StartTask(() => SerializeObject(_saveData));
        // Yielding the wait object suspends the coroutine until the task completes, so Result
        // holds the serialized string when it is read below.
        yield return serializeTask.WaitForCompletion();
        string saveString = serializeTask.Result;

        SaveToDisk("default", 0, _profileName);
        SaveToDisk(_profileName, _orderStamp, saveString);
        SaveToWeb("default", 0, 0, _profileName);
        SaveToWeb(_profileName, _orderStamp, _saveData.OrderStampUpload, saveString);
    }

    /// <summary>
    /// Turns stored or downloaded text back into a SaveData. The string newProfile yields an empty
    /// SaveData. Text without the Version property marker is treated as hex-encoded deflate data
    /// and decompressed first. Returns null for saves below version 34 that are not the current
    /// version, and for any failure inside the try block, which is also raised as a stat event.
    /// </summary>
    public SaveData DeserializeObject(string _saveData)
    {
        if (_saveData == "newProfile")
        {
            return new SaveData();
        }
        else
        {
            // Raw XML always contains this Version tag, and the hex form cannot, because hex
            // digits never include angle brackets or quotes.
            if (_saveData.IndexOf(@"<property name=""Version""") < 0)   //test for new or old save versions
            {   //decompress if new
                // Anything thrown while decoding happens outside the try block below, so it
                // reaches the caller instead of producing null.
                _saveData = Ionic.Zlib.DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(_saveData));

            }
            try
            {//test for bad versions
                // Reads the text between the first > after the Version tag and the next <. For
                // <property name="Version">57</property> that gives 57. If the tag is missing, the
                // first IndexOf returns -1 and the next IndexOf throws, which the catch turns into
                // null.
                int versionIndex = _saveData.IndexOf(@"<property name=""Version""");
                versionIndex = _saveData.IndexOf(@">", versionIndex);
                int loadVersion = int.Parse(_saveData.Substring(versionIndex + 1, _saveData.IndexOf(@"<", versionIndex) - (versionIndex + 1)));
                // With version at 57, only saves stamped 33 or lower are rejected; 34 through 56,
                // and anything above 57, go on to deserialization.
                if (loadVersion != version && loadVersion < 34)
                {
                    return null;
                }

                // The text is parsed into a document first, so malformed XML throws here and is
                // caught below.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(_saveData);

                XmlDeserializer xmlSerializer = new XmlDeserializer();
                // The cast assumes the document describes a SaveData; if it does not, the cast
                // throws and the catch below returns null.
                SaveData loadedObject = (SaveData)xmlSerializer.Deserialize(xmlDoc);

                return loadedObject;
            }
            catch (Exception e)
            {
                Debug.Log("LOAD ERROR: " + e.Message);
                Debug.Log("Stack trace: " + e.StackTrace);

                // Besides the two log lines, a SaveStatEvent is raised. The method still returns
                // null, which callers such as WWWcompareSave must handle.
                EventManager.AddEvent(new SaveStatEvent("Crash - DeserialiseObject", e.Message));

                return null;
            }
        }
    }

    /// <summary>
    /// Writes one record to both the account folder, which exists only when a username is set, and
    /// the shared folder, using the same .write/.bak replace scheme as WriteFileToDisk. It fails
    /// when neither location can be resolved or when an I/O error occurs. In both cases the
    /// exception is caught and turned into a stat warning plus a UIDiskSaveErrorEvent for the
    /// profile.
    /// </summary>
    public void SaveToDisk(string _profileName, int _orderStamp, string _xmlData)
    {
        try
        {
            FileInfo profileInfo, profileInfo_default;
            // Null when the name fails IsValidFilename or no username is set; the shared location
            // below still receives the data.
            profileInfo = GetProfileInfo_Android(_profileName);
            if (profileInfo != null)
            {
                if (!profileInfo.Exists)
                {
                    StreamWriter sw = profileInfo.CreateText();
                    sw.Write(_xmlData);
                    sw.Close();
                }
                else
                {
                    FileInfo _tempFile = new FileInfo(profileInfo.FullName + ".write");
                    StreamWriter sw = _tempFile.CreateText();
                    sw.Write(_xmlData);
                    sw.Close();

                    _tempFile.Replace(profileInfo.FullName, profileInfo.FullName + ".bak");
                }
            }
            // An I/O failure on the account copy jumps straight to the catch, so in that case the
            // shared copy is not written.
            profileInfo_default = GetProfileInfo_Android_Default(_profileName);
            if (profileInfo_default != null)
            {
                if (!profileInfo_default.Exists)
                {
                    StreamWriter sw = profileInfo_default.CreateText();
                    sw.Write(_xmlData);
                    sw.Close();
                }
                else
                {
                    FileInfo _tempFile = new FileInfo(profileInfo_default.FullName + ".write");
                    StreamWriter sw = _tempFile.CreateText();
                    sw.Write(_xmlData);
                    sw.Close();

                    _tempFile.Replace(profileInfo_default.FullName, profileInfo_default.FullName + ".bak");
                }
            }
            // A name that fails IsValidFilename gets null from both lookups and ends up here. It
            // is reported the same way as an I/O failure.
            if (profileInfo == null && profileInfo_default == null)
            {
                throw new Exception("Cannot create fileinfo classes to write to proper locations");
            }
        }
        catch (Exception e)
        {
            // Both events are raised here and the method returns normally, so callers such as
            // SerializeAndSave still go on to the web upload.
            EventManager.AddEvent(new SaveStatEvent("Warning", "--CAUGHT-- Crash While Saving: " + e.Message));
            EventManager.AddEvent(new UIDiskSaveErrorEvent(_profileName));
        }
    }

    /// <summary>
    /// Starts an upload only when online and logged in. Otherwise it raises
    /// SaveKingdomCompleteEvent at once, so listeners waiting on a save finish without the server.
    /// </summary>
    public void SaveToWeb(string _profileName, int _orderStamp, int _orderStampUpload, string _xmlData)
    {
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            if (InfoCarrier.GetInfoCarrier().username != string.Empty)
            {
                // Username and passwordHash are read now, so the coroutine keeps these credentials
                // even if they change while it waits.
                InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsave(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName, _orderStamp, _orderStampUpload, _xmlData));
            }
            else
            {
                // An empty username while marked online is treated as offline from here on, so
                // later web calls that check TestOnline are skipped as well.
                InfoCarrier.GetInfoCarrier().TestOnline = false;
                EventManager.AddEvent(new SaveKingdomCompleteEvent());  //kill web connection coroutines
            }
        }
        else
        {
            EventManager.AddEvent(new SaveKingdomCompleteEvent());  //kill web connection coroutines
        }
    }

    /// <summary>
    /// Fire-and-forget upload of one stat record when online. Nothing is reported back, and offline
    /// calls are dropped.
    /// </summary>
    public void SaveStat(string _action, string _info, string _profileName, string _version)
    {
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStat(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName, _action, _info, _version));
        }
    }

    /// <summary>
    /// Sends batched stat deltas when online. The three lists are parallel: entry i of each belongs
    /// together, and the subcode and change lists must be at least as long as the code list. When
    /// offline the call does nothing and leaves StatsList as it is.
    /// </summary>
    public void SaveStatAccumulator(List<string> _statCode, List<string> _statSubcode, List<int> _changeNum)
    {
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _statCode, _statSubcode, _changeNum));
        }
    }

    /// <summary>
    /// Stores one finished dungeon run as a small KEY:value text block, compressed and hex-encoded
    /// like saves. The file is &lt;profile&gt;/&lt;RunGuid&gt;.run under both the account folder
    /// and the shared folder. A failed write raises SaveDungeonRunEvent for the next frame.
    /// SaveDungeonRunCompleteEvent is raised in every case, and a run not yet marked Uploaded is
    /// then posted to the server when online.
    /// </summary>
    public void SaveDungeonRun(string _profileName, DungeonRunSaveData _dungeonRunSaveData)
    {
        StringBuilder builder = new StringBuilder();
        // LoadRunData later passes these lines to DungeonRunParser.ParseDungeonRunString when it
        // reads the file back, so the key names must stay in step with that parser.
        builder.AppendLine("TIME:" + _dungeonRunSaveData.Time);
        builder.AppendLine("BADGES:" + _dungeonRunSaveData.Badges);
        builder.AppendLine("CLASS:" + _dungeonRunSaveData.Class.TypeString);
        builder.AppendLine("RACE:" + _dungeonRunSaveData.Race.TypeString);
        builder.AppendLine("DUNGEON:" + _dungeonRunSaveData.DungeonType.TypeString);
        builder.AppendLine("VICTORY:" + _dungeonRunSaveData.Victory);
        builder.AppendLine("ESCAPE:" + _dungeonRunSaveData.Escape);
        builder.AppendLine("UPLOADED:" + _dungeonRunSaveData.Uploaded);
        builder.AppendLine("RUNGUID:" + _dungeonRunSaveData.RunGuid);
        builder.AppendLine("UNIQUESAVEID:" + _dungeonRunSaveData.UniqueSaveID);

        try
        {
            FileInfo runInfo, runInfo_Default;
            // Set once a location has been written, so the exception below fires only when neither
            // location could be resolved.
            bool savedToDisk = false;
            // Encoded once and reused for both copies, so the two files hold identical text.
            string encodedData = MyBitConverter.ByteArrayToHexString(Ionic.Zlib.DeflateStream.CompressString(builder.ToString()));
            // Resolving the path also creates the profile's subfolder, so the .run file can be
            // created directly inside it.
            runInfo = GetProfileInfo_Android(_profileName, _dungeonRunSaveData.RunGuid);
            if (runInfo != null)
            {
                if (!runInfo.Exists)
                {
                    StreamWriter sw = runInfo.CreateText();
                    sw.Write(encodedData);
                    sw.Close();
                }
                else
                {
                    FileInfo _tempFile = new FileInfo(runInfo.FullName + ".write");
                    StreamWriter sw = _tempFile.CreateText();
                    sw.Write(encodedData);
                    sw.Close();

                    // Same replace-with-backup step as in WriteFileToDisk, so rewriting a run
                    // keeps its previous version as .bak.
                    _tempFile.Replace(runInfo.FullName, runInfo.FullName + ".bak");
                }
                savedToDisk = true;
            }
            runInfo_Default = GetProfileInfo_Android_Default(_profileName, _dungeonRunSaveData.RunGuid);
            if (runInfo_Default != null)
            {
                if (!runInfo_Default.Exists)
                {
                    StreamWriter sw = runInfo_Default.CreateText();
                    sw.Write(encodedData);
                    sw.Close();
                }
                else
                {
                    FileInfo _tempFile = new FileInfo(runInfo_Default.FullName + ".write");
                    StreamWriter sw = _tempFile.CreateText();
                    sw.Write(encodedData);
                    sw.Close();

                    _tempFile.Replace(runInfo_Default.FullName, runInfo_Default.FullName + ".bak");
                }
                savedToDisk = true;
            }
            if (savedToDisk == false)
            {
                throw new Exception("Cannot create fileinfo classes to write to proper locations");
            }
        }
        catch (Exception e)
        {
            EventManager.AddEvent(new SaveStatEvent("Warning", "--CAUGHT--Crash While Saving Run: " + e.Message));
            // The SaveDungeonRunEvent carrying the same profile and run is deferred with
            // AddNextFrameEvent instead of being raised now.
            EventManager.AddNextFrameEvent(new SaveDungeonRunEvent(_profileName, _dungeonRunSaveData));
        }

        // Raised whether or not the disk write succeeded.
        EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRunSaveData.RunGuid));

        // Runs already marked Uploaded are never re-sent from here; WWWsaveRun sets that flag on
        // success.
        if (!_dungeonRunSaveData.Uploaded && InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveRun(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName, _dungeonRunSaveData));
        }
    }

    /// <summary>
    /// Writes a snapshot of the run just finished to a single temp file outside the account
    /// folders, where LoadRunFromScoreScreen looks for it. The text starts with the profile name,
    /// followed by the section markers STARTRUN, STARTQUESTS, STARTITEMS and STARTGOLD. STARTQUESTS
    /// lists the type strings of completed quests only, and STARTITEMS the type string of each loot
    /// entry. DungeonRunParser splits these sections back apart.
    /// </summary>
    public void SaveRunInScoreScreen(string _profileName, DungeonRunSaveData _dungeonRunSaveData, List<QuestBase> _questList, LootData _loot)
    {
        StringBuilder builder = new StringBuilder();
        // The leading profile name lets LoadRunFromScoreScreen ignore a file written for another
        // profile.
        builder.AppendLine(_profileName);
        builder.AppendLine("STARTRUN");
        builder.AppendLine("TIME:" + _dungeonRunSaveData.Time);
        builder.AppendLine("BADGES:" + _dungeonRunSaveData.Badges);
        builder.AppendLine("CLASS:" + _dungeonRunSaveData.Class.TypeString);
        builder.AppendLine("RACE:" + _dungeonRunSaveData.Race.TypeString);
        builder.AppendLine("DUNGEON:" + _dungeonRunSaveData.DungeonType.TypeString);
        builder.AppendLine("VICTORY:" + _dungeonRunSaveData.Victory);
        builder.AppendLine("ESCAPE:" + _dungeonRunSaveData.Escape);
        builder.AppendLine("UPLOADED:" + _dungeonRunSaveData.Uploaded);
        builder.AppendLine("RUNGUID:" + _dungeonRunSaveData.RunGuid);
        builder.AppendLine("UNIQUESAVEID:" + _dungeonRunSaveData.UniqueSaveID);
        builder.AppendLine("STARTQUESTS");
        for (int i = 0; i < _questList.Count; i++)
        {
            // Incomplete quests are left out, so every quest listed here is later replayed as a
            // QuestCompleteEvent.
            if (_questList[i].Complete)
            {
                builder.AppendLine(new TypeWrapper(_questList[i].GetType()).TypeString);
            }
        }
        builder.AppendLine("STARTITEMS");
        for (int i = 0; i < _loot.loot.Count; i++)
        {
            // Only the type of each loot entry is recorded, not any state the entry holds.
            builder.AppendLine(new TypeWrapper(_loot.loot[i].GetType()).TypeString);
        }
        builder.AppendLine("STARTGOLD");
        // Both gold values are written as plain numbers after their keys, for
        // ParseTempInfoFileLoot to read.
        builder.AppendLine("GOLDPOCKET:" + _loot.goldPocket);
        builder.AppendLine("GOLDTOTAL:" + _loot.goldTotal);
        
        string encodedData = MyBitConverter.ByteArrayToHexString(Ionic.Zlib.DeflateStream.CompressString(builder.ToString()));
        // The WriteFileToDisk result is not checked, and I/O exceptions are not caught here, so
        // they reach the caller.
        WriteFileToDisk(GetTempInfoFile(), encodedData);
    }

    /// <summary>
    /// Restores a run saved by SaveRunInScoreScreen. If the temp file exists, belongs to the
    /// current profile and records a victory or an escape, it sets the run, loot and an empty quest
    /// list on InfoCarrier. It then replays each completed quest as a QuestCompleteEvent, sets
    /// ReturnedFromDungeon and deletes the file. In the early-return cases the file is kept.
    /// </summary>
    public void LoadRunFromScoreScreen()
    {
        FileInfo _tempInfo = GetTempInfoFile();
        if (_tempInfo != null && _tempInfo.Exists)
        {
            StreamReader sr = File.OpenText(_tempInfo.FullName);
            string raw = sr.ReadToEnd();
            sr.Close();
            // Reverses the encoding of SaveRunInScoreScreen: hex to bytes, then deflate
            // decompression.
            string decodedData = Ionic.Zlib.DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(raw));

            // A file written for a different profile stays in place.
            if (!decodedData.StartsWith(InfoCarrier.GetInfoCarrier().ProfileName))
                return;

            DungeonRunSaveData newRun = DungeonRunParser.ParseDungeonRunString(decodedData);
            // A run that ended in neither a victory nor an escape brings nothing back, and its
            // file stays on disk.
            if (newRun.Victory == false && newRun.Escape == false)
                return;

            InfoCarrier.GetInfoCarrier().DungeonRunData = newRun;

            InfoCarrier.GetInfoCarrier().LootData = DungeonRunParser.ParseTempInfoFileLoot(decodedData);
            // QuestData is reset to an empty list before the completed quests are replayed as
            // events below.
            InfoCarrier.GetInfoCarrier().QuestData = new List<QuestBase>();
            List<TypeWrapper> completedQuests = DungeonRunParser.ParseTempInfoFileQuests(decodedData);
            for (int i = 0; i < completedQuests.Count; i++)
            {
                EventManager.AddEvent(new QuestCompleteEvent(completedQuests[i].Type));
            }

            InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = true;

            // Deleting last means that an exception in any earlier step leaves the file for
            // another attempt.
            DeleteRunFromScoreScreen();
        }
    }

    /// <summary>
    /// Removes the temp run file if it is present; LoadRunFromScoreScreen calls this after a
    /// successful restore.
    /// </summary>
    public void DeleteRunFromScoreScreen()
    {
        FileInfo _tempInfo = GetTempInfoFile();
        if (_tempInfo != null && _tempInfo.Exists)
        {
            _tempInfo.Delete();
        }
    }

    /// <summary>
    /// True when a .sav for the profile exists in either the account folder or the shared folder.
    /// Resolving the paths creates the folders as a side effect, and an invalid name gives false.
    /// </summary>
    public bool CheckExistence(string _profileName)
    {
        bool loadedSave = false;
        FileInfo _profileInfo;

        _profileInfo = GetProfileInfo_Android(_profileName);
        if (_profileInfo != null && _profileInfo.Exists)
        {
            loadedSave = true;
        }
        if (loadedSave == false)
        {
            _profileInfo = GetProfileInfo_Android_Default(_profileName);
            if (_profileInfo != null && _profileInfo.Exists)
            {
                loadedSave = true;
            }
        }
        return loadedSave;
    }

    /// <summary>
    /// Removes a profile's .sav and its subfolder of .run files from both locations, then deletes
    /// the profile on the server when online. Any exception stops the local deletion and schedules
    /// a DeleteProfileEvent for the next frame. Offline, DeleteProfileCompleteEvent is raised at
    /// once; online, it comes from WWWdel.
    /// </summary>
    public void DeleteFromDisk(string _profileName)
    {
        try
        {
            FileInfo profileInfo = GetProfileInfo_Android(_profileName);
            if (profileInfo != null && profileInfo.Exists)
            {
                File.Delete(profileInfo.FullName);
                // The recursive delete removes every run file stored for this profile in that
                // folder.
                Directory.Delete(profileInfo.DirectoryName + "/" + _profileName, true);
            }

            profileInfo = GetProfileInfo_Android_Default(_profileName);
            if (profileInfo != null && profileInfo.Exists)
            {
                File.Delete(profileInfo.FullName);
                Directory.Delete(profileInfo.DirectoryName + "/" + _profileName, true);
            }
        }
        catch (Exception e)
        {
            EventManager.AddEvent(new SaveStatEvent("Warning", "--CAUGHT-- Crash While Deleting: " + e.Message));
            EventManager.AddNextFrameEvent(new DeleteProfileEvent(_profileName));
        }

        // The server delete is attempted even when the local deletion threw.
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWdel(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName));
        }
        else
        {
            EventManager.AddEvent(new DeleteProfileCompleteEvent());
        }
    }

    /// <summary>
    /// Loads a profile without blocking on the file read. The name default_web fetches the default
    /// record from the server only. For any other name the local copy is chosen as in
    /// LoadFromDisk_old and read on a worker thread. With no local copy, the server is asked when
    /// online, and the profile panel is shown when offline. Results arrive later as events.
    /// </summary>
    public void LoadFromDiskAsync(string _profileName)
    {
        // If default_web is requested while offline, nothing happens and no event is raised.
        if (_profileName == "default_web")
        {
            if (InfoCarrier.GetInfoCarrier().TestOnline)
            {
                InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, "default"));
            }
        }
        else
        {
            try
            {
                FileInfo profileInfo = null;
                bool loadedDefaultSave = false;
                bool loadedProperSave = false;
                FileInfo profileInfo_default, profileInfo_profile;
                profileInfo_profile = GetProfileInfo_Android(_profileName);
                if (profileInfo_profile != null && profileInfo_profile.Exists)
                {
                    loadedProperSave = true;
                }
                profileInfo_default = GetProfileInfo_Android_Default(_profileName);
                if (profileInfo_default != null && profileInfo_default.Exists)
                {
                    loadedDefaultSave = true;
                }
                if (loadedDefaultSave && loadedProperSave)
                {
                    // When both copies exist, the newer write time wins and a tie goes to the
                    // account copy. For example, an account file written at 10:00 and a shared one
                    // written at 10:05 loads the shared one.
                    if (profileInfo_profile.LastWriteTime >= profileInfo_default.LastWriteTime)
                    {
                        profileInfo = profileInfo_profile;
                    }
                    else
                    {
                        profileInfo = profileInfo_default;
                    }
                }
                else
                {
                    // At most one flag is true on this branch, so the order of the two checks does
                    // not matter.
                    if (loadedDefaultSave)
                    {
                        profileInfo = profileInfo_default;
                    }
                    if (loadedProperSave)
                    {
                        profileInfo = profileInfo_profile;
                    }
                }
                if (profileInfo != null)
                {
                    // The coroutine runs on the CoroutineUtils singleton, not on InfoCarrier,
                    // which hosts the web coroutines.
                    AutoSingletonBehaviour<CoroutineUtils>.instance.StartCoroutine(AsyncDiskLoadSequence(_profileName, profileInfo));
                }
                else
                {
                    // No local copy exists, so the server is the only remaining source.
                    if (InfoCarrier.GetInfoCarrier().TestOnline)
                    {
                        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName));
                    }
                    else
                    {
                        EventManager.AddEvent(new UILoadProfilePanelEvent());
                    }
                }
            }
            catch (Exception e)
            {
                EventManager.AddEvent(new SaveStatEvent("Warning", "--CAUGHT-- Crash While Loading: " + e.Message));
                // Whatever profile was being loaded, the deferred retry is a LoadProfileEvent
                // carrying this profile name.
                EventManager.AddNextFrameEvent(new LoadProfileEvent(_profileName));
            }
        }
    }

    /// <summary>
    /// Reads the chosen file on a ThreadManager task and, once that task completes, raises the load
    /// event from the coroutine. For the profile named default, the text read is the last-saved
    /// profile name written by SerializeAndSave, and it is passed on in LoadProfileEvent. Any other
    /// profile's text goes to LoadKingdomEvent.
    /// </summary>
    private IEnumerator AsyncDiskLoadSequence(string _profileName, FileInfo _fileInfo)
    {
        ThreadTask<string> serializeTask = ThreadManager.StartTask(() => LoadFromDisk(_fileInfo));
        yield return serializeTask.WaitForCompletion();
        string info = serializeTask.Result;
        if (_profileName == "default")
        {
            EventManager.AddEvent(new LoadProfileEvent(info));
        }
        else
        {
            EventManager.AddEvent(new LoadKingdomEvent(_profileName, info));
        }
    }

    /// <summary>
    /// Returns the whole text of a file, or the literal string error when given null. A missing or
    /// unreadable file throws instead.
    /// </summary>
    public string LoadFromDisk(FileInfo _fileInfo)
    {
        if (_fileInfo != null)
        {
            StreamReader sr = File.OpenText(_fileInfo.FullName);
            string info = sr.ReadToEnd();
            sr.Close();
            return info;
        }
        return "error";
    }

    /// <summary>
    /// Synchronous form of LoadFromDiskAsync, with the same choice of source and the same
    /// fallbacks. It reads the file on the calling thread and raises LoadProfileEvent or
    /// LoadKingdomEvent directly. It returns true on every path, so the return value says nothing
    /// about success.
    /// </summary>
    public bool LoadFromDisk_old(string _profileName)
    {
        if (_profileName == "default_web")
        {
            if (InfoCarrier.GetInfoCarrier().TestOnline)
            {
                InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, "default"));
            }
        }
        else
        {
            try
            {
                bool loadedDefaultSave = false;
                bool loadedProperSave = false;
                FileInfo profileInfo = null;

                FileInfo profileInfo_default, profileInfo_profile;
                profileInfo_profile = GetProfileInfo_Android(_profileName);
                if (profileInfo_profile != null && profileInfo_profile.Exists)
                {
                    loadedProperSave = true;
                }
                profileInfo_default = GetProfileInfo_Android_Default(_profileName);
                if (profileInfo_default != null && profileInfo_default.Exists)
                {
                    loadedDefaultSave = true;
                }


                if (loadedDefaultSave && loadedProperSave)
                {
                    // Same tie rule as the async version: equal write times favour the account
                    // copy.
                    if (profileInfo_profile.LastWriteTime >= profileInfo_default.LastWriteTime)
                    {
                        profileInfo = profileInfo_profile;
                    }
                    else
                    {
                        profileInfo = profileInfo_default;
                    }
                }
                else
                {
                    if (loadedDefaultSave)
                    {
                        profileInfo = profileInfo_default;
                    }
                    if (loadedProperSave)
                    {
                        profileInfo = profileInfo_profile;
                    }
                }


                if (profileInfo != null)
                {
                    // The read is synchronous, so a large save blocks the calling thread until it
                    // finishes.
                    StreamReader sr = File.OpenText(profileInfo.FullName);
                    string info = sr.ReadToEnd();
                    sr.Close();
                    if (_profileName == "default")
                        EventManager.AddEvent(new LoadProfileEvent(info));
                    else
                        EventManager.AddEvent(new LoadKingdomEvent(_profileName, info));
                }
                else
                {
                    if (InfoCarrier.GetInfoCarrier().TestOnline)
                    {
                        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName));
                    }
                    else
                    {
                        EventManager.AddEvent(new UILoadProfilePanelEvent());
                    }
                }
            }
            catch (Exception e)
            {
                EventManager.AddEvent(new SaveStatEvent("Warning", "--CAUGHT-- Crash While Loading: " + e.Message));
                EventManager.AddNextFrameEvent(new LoadProfileEvent(_profileName));
            }
        }
        return true;
    }

    /// <summary>
    /// Collects the run records for a profile from both folders and raises DungeonRunAttachEvent
    /// for each one. Runs not yet uploaded are queued, and a single event asks for them to be
    /// saved. LoadRunsCompleteEvent follows. When online, the server's runs are also fetched and
    /// arrive later through WWWloadRuns. The FileInfo given to LoadRunData only supplies its
    /// directory; the .sav itself does not need to exist.
    /// </summary>
    public void LoadDungeonRuns(string _profileName)
    {
        List<DungeonRunSaveData> loadedRuns = new List<DungeonRunSaveData>();

        FileInfo runInfo = GetProfileInfo_Android(_profileName);
        if (runInfo != null)
        {
            LoadRunData(_profileName, loadedRuns, runInfo);
        }

        runInfo = GetProfileInfo_Android_Default(_profileName);
        if (runInfo != null)
        {
            LoadRunData(_profileName, loadedRuns, runInfo);
        }
        bool requiresUpload = false;
        foreach (DungeonRunSaveData run in loadedRuns)
        {
            EventManager.AddEvent(new DungeonRunAttachEvent(run));
            if (!run.Uploaded)
            {
                // DungeonRunUploadQueue on InfoCarrier collects every run that still needs
                // uploading.
                InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(run);
                requiresUpload = true;
            }
        }
        if (requiresUpload)
        {
            // Raised once for the whole profile, not once per run.
            EventManager.AddEvent(new SaveAllDungeonRunsEvent(_profileName));
        }

        // Raised before the server fetch starts, so it covers local runs only; WWWloadRuns raises
        // its own completion event.
        EventManager.AddEvent(new LoadRunsCompleteEvent());

        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWloadRuns(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName));
        }
    }

    /// <summary>
    /// Parses every .run file in the profile's subfolder next to the given FileInfo and appends the
    /// results to loadedRuns. A file whose hex decoding gives null, or whose parse gives null, is
    /// skipped. An exception ends the scan but keeps the runs already added, and schedules a
    /// LoadDungeonRunsEvent for the next frame.
    /// </summary>
    private static void LoadRunData(string _profileName, List<DungeonRunSaveData> loadedRuns, FileInfo runInfo)
    {
        try
        {
            // The path lookups create this subfolder for any name other than default, so it
            // normally exists when GetFiles runs; if it is missing, GetFiles throws into the
            // catch.
            string[] files = Directory.GetFiles(runInfo.DirectoryName + "/" + _profileName + "/", "*.run");
            for (int i = 0; i < files.Length; i++)
            {
                DungeonRunSaveData parsedData = null;
                StreamReader sr = File.OpenText(files[i]);
                string raw = sr.ReadToEnd();
                sr.Close();

                byte[] rawBytes = MyBitConverter.HexStringToBytes(raw);
                // A null from the hex decoder marks text that could not be decoded, and the file
                // is skipped instead of being decompressed.
                if (rawBytes == null)
                {
                    raw = null;
                    parsedData = null;
                }
                else
                {
                    raw = Ionic.Zlib.DeflateStream.UncompressString(rawBytes);
                    parsedData = DungeonRunParser.ParseDungeonRunString(raw);
                }
                if (parsedData != null)
                {
                    loadedRuns.Add(parsedData);
                }
            }
        }
        catch (Exception e)
        {
            EventManager.AddEvent(new SaveStatEvent("Warning", "--CAUGHT-- Crash While Loading Run: " + e.Message));
            EventManager.AddNextFrameEvent(new LoadDungeonRunsEvent(_profileName));
        }
    }

    /// <summary>
    /// Text for a profile's status line. It is Online when no local .sav exists. Otherwise it shows
    /// the last write time of the account file, or of the shared file when the account path cannot
    /// be resolved, in the short date and time formats of the current culture.
    /// </summary>
    public string GetProfileStatus(string _profileName)
    {
        string profileStatus = "Online";
        if (!CheckExistence(_profileName))
        {
            return profileStatus;
        }

        FileInfo profileInfo_Profile = GetProfileInfo_Android(_profileName);
        FileInfo profileInfo_Default = GetProfileInfo_Android_Default(_profileName);

        if (profileInfo_Profile != null)
        {
            profileStatus = "Last modified: " + profileInfo_Profile.LastWriteTime.ToShortDateString() + " " + profileInfo_Profile.LastWriteTime.ToShortTimeString();
        }
        else if (profileInfo_Default != null)
        {
            profileStatus = "Last modified: " + profileInfo_Default.LastWriteTime.ToShortDateString() + " " + profileInfo_Default.LastWriteTime.ToShortTimeString();
        }

        return profileStatus;
    }

    /// <summary>
    /// Builds the profile list from the .sav names found in both folders, leaving out default and
    /// duplicates. When online, WWWgetProfiles merges it with the server's list; when offline, it
    /// is sorted and the profile panel is shown directly.
    /// </summary>
    public void LoadProfileList()
    {
        // Looking up default serves only to get the two folder paths, and it also creates those
        // folders.
        FileInfo profileInfo_Profile = GetProfileInfo_Android("default");
        FileInfo profileInfo_Default = GetProfileInfo_Android_Default("default");

        List<string> diskProfileList = new List<string>();

        if (profileInfo_Profile != null)
        {
            DirectoryInfo profileDir = new DirectoryInfo(profileInfo_Profile.DirectoryName);
            FileInfo[] profileListInfo = profileDir.GetFiles("*.sav");
            foreach (FileInfo profile in profileListInfo)
            {
                // Drops everything from the last dot on, so Hero.sav becomes Hero.
                string profileName = profile.Name.Substring(0, profile.Name.LastIndexOf("."));
                if (profileName != "default" && !diskProfileList.Contains(profileName))
                {
                    diskProfileList.Add(profileName);
                }
            }
        }

        if (profileInfo_Default != null)
        {
            DirectoryInfo profileDir = new DirectoryInfo(profileInfo_Default.DirectoryName);
            FileInfo[] profileListInfo = profileDir.GetFiles("*.sav");
            foreach (FileInfo profile in profileListInfo)
            {
                string profileName = profile.Name.Substring(0, profile.Name.LastIndexOf("."));
                if (profileName != "default" && !diskProfileList.Contains(profileName))
                {
                    diskProfileList.Add(profileName);
                }
            }
        }

        // The disk list is handed over unsorted; WWWgetProfiles sorts only the lists it builds
        // from a successful reply.
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWgetProfiles(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, diskProfileList));
        }
        else
        {
            diskProfileList.Sort();
            EventManager.AddEvent(new UIShowProfilePanelEvent(diskProfileList));
            EventManager.AddEvent(new UIHideWaitingPanelEvent());
        }
    }

    /// <summary>
    /// Location of the single score-screen temp file, in the Saves folder under a fixed
    /// external-storage base path. All accounts and profiles share this one file, and the Saves
    /// folder is created if it is missing.
    /// </summary>
    private FileInfo GetTempInfoFile()
    {
        string saveDataPath = Application.dataPath;
        saveDataPath = "/sdcard/Android/data/com.SolbeNex.DesktopDungeons";

        DirectoryInfo dungeonInfo = new DirectoryInfo(saveDataPath);
        Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves");

        return new FileInfo(saveDataPath + @"/Saves/tempData.tempSav");
    }

    /// <summary>
    /// Path of a profile's .sav inside the account folder. The base, account and profile folders
    /// are created along the way; the profile folder is skipped for the name default. Returns null
    /// when the name fails IsValidFilename or no username is set. The account folder name is the
    /// string md5.MD5 returns for username plus verificationHash, trimmed until it passes
    /// IsValidFilename.
    /// </summary>
    private FileInfo GetProfileInfo_Android(string _profileName)
    {
        if (!IsValidFilename(_profileName))
        {
            return null;
        }
        if (InfoCarrier.GetInfoCarrier().username != string.Empty)
        {
            string directory = md5.MD5(InfoCarrier.GetInfoCarrier().username + InfoCarrier.GetInfoCarrier().verificationHash);
            // Each pass drops the first character while more than 5 remain, so a 32-character
            // string loses 12 and keeps its last 20, the most IsValidFilename allows. If the name
            // is still invalid at 5 characters or fewer, the username is used instead, cut before
            // its first @ when @ is not the first character.
            while (!IsValidFilename(directory))
            {
                if (directory.Length > 5)
                {
                    directory = directory.Substring(1);
                }
                else
                {
                    string directionOverride = InfoCarrier.GetInfoCarrier().username;
                    if (directionOverride.IndexOf("@") > 0)
                    {
                        directionOverride = directionOverride.Substring(0, directionOverride.IndexOf("@"));
                    }
                    directory = directionOverride;
                }
            }

            DirectoryInfo dungeonInfo = new DirectoryInfo("/sdcard/Android/data/com.SolbeNex.DesktopDungeons");
            Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves");
            Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory);
            // Only named profiles get a subfolder; it holds that profile's .run files.
            if (_profileName != "default")
            {
                Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName);
            }
            return new FileInfo(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName + ".sav");
        }

        return null;
    }

    /// <summary>
    /// Same as GetProfileInfo_Android, but under a fixed shared folder that needs no username, so
    /// it returns null only for an invalid profile name. The fixed folder name is 16 valid
    /// characters, so the trimming loop below never runs.
    /// </summary>
    private FileInfo GetProfileInfo_Android_Default(string _profileName)
    {
        if (!IsValidFilename(_profileName))
        {
            return null;
        }
        string directory = "DD_Saves_Default";
        while (!IsValidFilename(directory))
        {
            if (directory.Length > 5)
            {
                directory = directory.Substring(1);
            }
            else
            {
                string directionOverride = InfoCarrier.GetInfoCarrier().username;
                if (directionOverride.IndexOf("@") > 0)
                {
                    directionOverride = directionOverride.Substring(0, directionOverride.IndexOf("@"));
                }
                directory = directionOverride;
            }
        }

        DirectoryInfo dungeonInfo = new DirectoryInfo("/sdcard/Android/data/com.SolbeNex.DesktopDungeons");
        Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves");
        Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory);
        if (_profileName != "default")
        {
            Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName);
        }
        return new FileInfo(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName + ".sav");
    }

    /// <summary>
    /// Run-file counterpart of GetProfileInfo_Android. It derives the account folder and creates
    /// the folders the same way, but returns &lt;account&gt;/&lt;profile&gt;/&lt;runGUID&gt;.run.
    /// Only the profile name is checked by IsValidFilename; the GUID is used as given.
    /// </summary>
    private FileInfo GetProfileInfo_Android(string _profileName, string _runGUID)
    {
        if (!IsValidFilename(_profileName))
        {
            return null;
        }
        if (InfoCarrier.GetInfoCarrier().username != string.Empty)
        {
            string directory = md5.MD5(InfoCarrier.GetInfoCarrier().username + InfoCarrier.GetInfoCarrier().verificationHash);
            while (!IsValidFilename(directory))
            {
                if (directory.Length > 5)
                {
                    directory = directory.Substring(1);
                }
                else
                {
                    string directionOverride = InfoCarrier.GetInfoCarrier().username;
                    if (directionOverride.IndexOf("@") > 0)
                    {
                        directionOverride = directionOverride.Substring(0, directionOverride.IndexOf("@"));
                    }
                    directory = directionOverride;
                }
            }


            DirectoryInfo dungeonInfo = new DirectoryInfo("/sdcard/Android/data/com.SolbeNex.DesktopDungeons");
            Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves");
            Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory);
            if (_profileName != "default")
            {
                Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName);
            }
            return new FileInfo(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName + "/" + _runGUID + ".run");
        }

        return null;
    }

    /// <summary>
    /// Run-file counterpart of GetProfileInfo_Android_Default, returning
    /// &lt;shared&gt;/&lt;profile&gt;/&lt;runGUID&gt;.run; it returns null only for an invalid
    /// profile name.
    /// </summary>
    private FileInfo GetProfileInfo_Android_Default(string _profileName, string _runGUID)
    {
        if (!IsValidFilename(_profileName))
        {
            return null;
        }
        string directory = "DD_Saves_Default";
        while (!IsValidFilename(directory))
        {
            if (directory.Length > 5)
            {
                directory = directory.Substring(1);
            }
            else
            {
                string directionOverride = InfoCarrier.GetInfoCarrier().username;
                if (directionOverride.IndexOf("@") > 0)
                {
                    directionOverride = directionOverride.Substring(0, directionOverride.IndexOf("@"));
                }
                directory = directionOverride;
            }
        }

        DirectoryInfo dungeonInfo = new DirectoryInfo("/sdcard/Android/data/com.SolbeNex.DesktopDungeons");
        Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves");
        Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory);
        if (_profileName != "default")
        {
            Directory.CreateDirectory(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName);
        }
        return new FileInfo(dungeonInfo.FullName + @"/Saves/" + directory + "/" + _profileName + "/" + _runGUID + ".run");
    }

    /// <summary>
    /// Accepts names of 1 to 20 characters that contain none of the platform's invalid file-name
    /// characters. For example, a/b fails on the slash, and a 21-character name fails on length. A
    /// null name makes IsMatch throw.
    /// </summary>
    public static bool IsValidFilename(string _profileName)
    {
        // Escaping the invalid characters and wrapping them in brackets builds a single character
        // class, so one match anywhere in the name rejects it.
        string rstr = "[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]";
        Regex re = new Regex(rstr);

        if (re.IsMatch(_profileName))
        {
            return false;
        }
        if (_profileName.Length > 20 || _profileName.Length == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Online only. Downloads the current profile's server save and compares it with the loaded one
    /// in WWWcompareSave. With _saving true, the manual comparison is offered whenever the server
    /// returns data.
    /// </summary>
    public void CompareSave(bool _saving)
    {
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWcompareSave(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, InfoCarrier.GetInfoCarrier().ProfileName, _saving));
        }
    }

    /// <summary>
    /// Starts the check even when TestOnline is false, unlike the other web calls.
    /// </summary>
    public void CheckForUpdate()
    {
        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWcheckUpdates(version));
    }

    /// <summary>
    /// A request counts as failed on a transport error or when the body is exactly error. Bodies
    /// that merely contain error pass this test and are left for the callers to check.
    /// </summary>
    public static bool WebConnectionError(WWW _webConnection)
    {
        if (_webConnection.error != null)
        {
            return true;
        }
        else if (_webConnection.text == "error")
        {
            return true;
        }
        return false;
    }

    ///////////////////// WWW /////////////////////
    private IEnumerator WWWsave(string _user, string _pass, string _profileName, int _orderStamp, int _orderStampUpload, string _saveData)
    {
        // Uploads one record and waits up to 25 seconds, checking every 0.2 seconds. Results are
        // handled only for the default record or while the record's profile is still current. A
        // transport error, an error body or a timeout raises UIUploadSaveErrorEvent. Success sets
        // Online and raises SaveKingdomCompleteEvent, and out_of_order starts a manual save
        // comparison.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save");
        loginform.AddField("profileName", _profileName);
        loginform.AddField("orderStamp", _orderStamp);
        loginform.AddField("orderStampUpload", _orderStampUpload);
        loginform.AddField("saveData", _saveData);
        // The fields are sent as a POST form, and the Guid suffix makes the URL unique for each
        // request.
        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        // The counter grows by 0.2 per wait, so the loop runs about 125 times before giving up;
        // setting the counter to 25 ends it once a reply has been handled.
        while (counter < 25)
        {   //25 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            // ProfileName is read again on every pass. After a switch to another profile, neither
            // the reply nor a timeout is reported.
            if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName || _profileName == "default")
            {
                if (webConnection.isDone)
                {
                    counter = 25; //quit wait
                    if (WebConnectionError(webConnection))
                    {
                        EventManager.AddEvent(new UIUploadSaveErrorEvent(_profileName));
                    }
                    else
                    {
                        // Any reply without a connection error marks the game online, even when
                        // the body then turns out to be an error.
                        InfoCarrier.GetInfoCarrier().Online = true;
                        if (KingdomManager.interfaceManager != null)
                        {
                            KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                        }
                        // Only the exact body success counts as success. Other bodies go on to the
                        // error and out_of_order checks, and a body matching neither is ignored.
                        if (webConnection.text == "success")
                        {
                            EventManager.AddEvent(new SaveKingdomCompleteEvent());
                            if (_profileName != "default")
                            {
                                SaveData saveData = InfoCarrier.GetInfoCarrier().SaveData;
                                if (saveData != null)
                                {//because it is no longer possible for a web save to occur after the save has been manually changed, we can assume this save is the correct version
                                    // Records that this order stamp is now on the server. The save
                                    // is then written to disk again, so the stored copy carries
                                    // the new OrderStampUpload; no second upload is made.
                                    saveData.OrderStampUpload = _orderStamp;
                                }
                                string xmlData = SerializeObject(saveData);
                                SaveToDisk(_profileName, _orderStamp, xmlData);
                            }
                        }
                        else if (webConnection.text.IndexOf("error", System.StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            EventManager.AddEvent(new UIUploadSaveErrorEvent(_profileName));
                        }
                        else if (webConnection.text.IndexOf("out_of_order") > -1)
                        {
                            // With _saving true, WWWcompareSave offers the manual comparison once
                            // the server answers with data.
                            CompareSave(true);
                        }
                    }
                }
            }
        }
        // Reached after a reply as well as on a timeout; only a request that has not finished
        // counts as an error here.
        if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName || _profileName == "default")
        {
            if (webConnection.isDone == false)
            {
                EventManager.AddEvent(new UIUploadSaveErrorEvent(_profileName));
            }
        }
        yield break;
    }

    private IEnumerator WWWload(string _user, string _pass, string _profileName)
    {
        // Downloads a profile record, waiting up to 25 seconds. A failure or timeout raises
        // LoadKingdomEvent with an empty string together with UIDownloadSaveErrorEvent. A
        // non-empty reply goes out as LoadProfileEvent for default, or LoadKingdomEvent for other
        // names. An empty reply opens the profile panel for default. For other names it re-sends
        // the save string already loaded, or shows a retry/choose-profile dialog when there is
        // none.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load");
        loginform.AddField("profileName", _profileName);
        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        while (counter < 25)
        {   //25 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25; //quit wait
                // The full response body is written to the log on every finished request.
                Debug.Log("text: " + webConnection.text);
                if (WebConnectionError(webConnection))
                {
                    EventManager.AddEvent(new LoadKingdomEvent(_profileName, string.Empty));
                    // dbError is true only when the connection worked but the server answered
                    // error, which separates the two cases for the error event. The last argument
                    // is false here and true in WWWloadRuns.
                    bool dbError = false;
                    if (webConnection.error == null && webConnection.text == "error")
                        dbError = true;
                    EventManager.AddEvent(new UIDownloadSaveErrorEvent(_profileName, dbError, false));
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;
                    if (KingdomManager.interfaceManager != null)
                    {
                        KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                    }

                    if (webConnection.text.Length > 0)
                    {
                        if (_profileName == "default")
                        {
                            EventManager.AddEvent(new LoadProfileEvent(webConnection.text));
                        }
                        else
                        {
                            EventManager.AddEvent(new LoadKingdomEvent(_profileName, webConnection.text));
                        }
                    }
                    else
                    {
                        if (_profileName == "default")
                        {
                            EventManager.AddEvent(new UILoadProfilePanelEvent());
                        }
                        else
                        {
                            // Re-sends the save string already held by InfoCarrier under this
                            // profile name.
                            if (InfoCarrier.GetInfoCarrier().SaveDataString.Length > 0)
                            {
                                EventManager.AddEvent(new LoadKingdomEvent(_profileName, InfoCarrier.GetInfoCarrier().SaveDataString));
                            }
                            else
                            {//no load data, no currently loaded data, error?
                                List<ButtonBase> buttonList = new List<ButtonBase>();
                                SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 64, 64, 2.1333334f, 2.1333334f);
                                errorSprite.Visible = false;
                                PaperTextButton retryButton = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("System_Button_Retry"));
                                PaperTextButton continueButton = PaperTextButton.CreateNew(9, 1, TextManager.getTextManager().GetText("System_Button_SelectNewProfile"));
                                // The retry button raises LoadProfileEvent with this profile name.
                                // The other button raises the profile-panel and music events on
                                // release.
                                retryButton.AddEvent(InputEventType.MouseRelease, typeof(LoadProfileEvent), _profileName);
                                continueButton.AddEvent(InputEventType.MouseRelease, typeof(UILoadProfilePanelEvent));
                                continueButton.AddEvent(InputEventType.MouseRelease, typeof(MusicReturnToProfilesEvent));
                                buttonList.Add(retryButton);
                                buttonList.Add(continueButton);
                                ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_LoadError_Msg"), buttonList, errorSprite, ImageAlign.left, true);
                            }
                        }
                    }
                }
            }
        }
        // Only a timeout reaches this branch, because a finished request was already handled
        // inside the loop.
        if (webConnection.isDone == false)
        {
            EventManager.AddEvent(new LoadKingdomEvent(_profileName, string.Empty));
            EventManager.AddEvent(new UIDownloadSaveErrorEvent(_profileName, false, false));
        }
        yield break;
    }

    private IEnumerator WWWcompareSave(string _user, string _pass, string _profileName, bool _saving)
    {
        // Fetches the server copy of a profile, using the load action, within 10 seconds, then
        // chooses between auto-loading it, asking the player, or doing nothing. It sets Online
        // from the result and refreshes the connection panel. If no comparison is raised and
        // StartupManager.eventManager is set, the startup screen moves to its entry state.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load");
        loginform.AddField("profileName", _profileName);
        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        bool manualCompare = false;
        SaveData websave = null;
        while (counter < 10)
        {   //10 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                // 25 is above the 10-second limit, so the loop exits at its next check.
                counter = 25; //quit wait
                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;
                    if (webConnection.text.Length > 0)
                    {
                        int currentOrder = InfoCarrier.GetInfoCarrier().SaveData.OrderStamp;
                        // WWWsave sets OrderStampUpload to the stamp the server last accepted, so
                        // comparing it with OrderStamp shows whether local changes are still
                        // unsent.
                        int currentOrderUpload = InfoCarrier.GetInfoCarrier().SaveData.OrderStampUpload;
                        // If the reply cannot be deserialized, websave stays null and the web
                        // order stays 0.
                        websave = DeserializeObject(webConnection.text);
                        int webOrder = 0;
                        if (websave != null)
                        {
                            webOrder = websave.OrderStamp;
                        }

                        if (_saving)
                        {
                            manualCompare = true;
                        }
                        else
                        {
                            // Example: local 12, uploaded 12, server 14 loads the server save
                            // automatically. Local 13, uploaded 12, server 14 shows the
                            // comparison. Local 13, uploaded 12, server 12 does neither.
                            if (webOrder > currentOrder && currentOrder == currentOrderUpload)
                            {//only auto load the web version if the local version is synced with the web (to avoid an edge case)
                                EventManager.AddEvent(new LoadAlternateSaveEvent(_profileName, websave));
                            }
                            else if (webOrder > currentOrderUpload && currentOrder > currentOrderUpload)
                            {//only show the popup if the local version is not synced with the web- ie. the web info is not already on the server
                                manualCompare = true;
                            }
                        }
                    }
                }
            }
        }
        if (webConnection.isDone == false)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
        }
        if (KingdomManager.interfaceManager != null)
        {
            KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
        }
        // websave is null here when the server reply could not be deserialized, and
        // ManualCompareSavesEvent receives it unchanged.
        if (manualCompare)
        {
            EventManager.AddEvent(new ManualCompareSavesEvent(InfoCarrier.GetInfoCarrier().SaveData, websave));
        }
        else if (StartupManager.eventManager != null)
        {
            // Runs only when no comparison was raised, and only if StartupManager.eventManager
            // exists.
            StartupManager.SetState(StartupScreenStates.entry);
        }
        yield break;
    }

    private IEnumerator WWWdel(string _user, string _pass, string _profileName)
    {
        // Asks the server to delete a profile, waiting up to 25 seconds. Only a successful reply
        // raises DeleteProfileCompleteEvent. An error or a timeout just marks the game offline and
        // refreshes the connection panel.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "del");
        loginform.AddField("profileName", _profileName);
        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        while (counter < 25)
        {   //25 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;
            if (webConnection.isDone)
            {
                counter = 25; //quit wait
                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                    if (KingdomManager.interfaceManager != null)
                    {
                        KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                    }
                }
                else
                {
                    EventManager.AddEvent(new DeleteProfileCompleteEvent());
                    InfoCarrier.GetInfoCarrier().Online = true;
                    if (KingdomManager.interfaceManager != null)
                    {
                        KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                    }
                }
            }
        }
        if (webConnection.isDone == false)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
            if (KingdomManager.interfaceManager != null)
            {
                KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
            }
        }
        yield break;
    }

    private IEnumerator WWWgetProfiles(string _user, string _pass, List<string> _profileList)
    {
        // Requests the server's profile names within 10 seconds and merges them with the names
        // found on disk. On an error or a timeout, the disk list is shown as it was passed in,
        // followed by UIProfileListErrorEvent.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "profileList");
        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        while (counter < 10)
        { //10 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;
            if (webConnection.isDone)
            {
                counter = 25; //quit wait
                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                    if (KingdomManager.interfaceManager != null)
                    {
                        KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                    }
                    EventManager.AddEvent(new UIShowProfilePanelEvent(_profileList));
                    EventManager.AddEvent(new UIHideWaitingPanelEvent());
                    EventManager.AddEvent(new UIProfileListErrorEvent());
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;
                    if (KingdomManager.interfaceManager != null)
                    {
                        KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                    }

                    List<string> profiles = null;
                    // The server separates names with <br>. A reply containing the string md5.MD5
                    // returns for invalid is handled like an empty reply, and only the disk names
                    // are used.
                    if (webConnection.text != string.Empty)
                    {
                        if (webConnection.text.IndexOf(md5.MD5("invalid")) < 0)
                        {
                            // Empty entries are dropped. Disk names missing from the server list
                            // are added and the result is sorted, so a name appears once unless
                            // the server itself repeats it.
                            profiles = new List<string>(webConnection.text.Split(new string[] { "<br>" }, System.StringSplitOptions.RemoveEmptyEntries));
                            foreach (string profileName in _profileList)
                            {
                                if (!profiles.Contains(profileName))
                                {
                                    profiles.Add(profileName);
                                }
                            }
                            profiles.Sort();
                        }
                        else
                        {
                            profiles = new List<string>();
                            foreach (string profileName in _profileList)
                            {
                                if (!profiles.Contains(profileName))
                                {
                                    profiles.Add(profileName);
                                }
                            }
                            profiles.Sort();
                        }

                    }
                    else
                    {
                        profiles = new List<string>();
                        foreach (string profileName in _profileList)
                        {
                            if (!profiles.Contains(profileName))
                            {
                                profiles.Add(profileName);
                            }
                        }
                        profiles.Sort();
                    }
                    // On success the waiting panel is hidden before the list is shown; the error
                    // paths show the list first.
                    EventManager.AddEvent(new UIHideWaitingPanelEvent());
                    EventManager.AddEvent(new UIShowProfilePanelEvent(profiles));
                }
            }
        }
        if (webConnection.isDone == false)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
            if (KingdomManager.interfaceManager != null)
            {
                KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
            }
            EventManager.AddEvent(new UIShowProfilePanelEvent(_profileList));
            
            EventManager.AddEvent(new UIHideWaitingPanelEvent());
            EventManager.AddEvent(new UIProfileListErrorEvent());
        }
        yield break;
    }

    private IEnumerator WWWsaveRun(string _user, string _pass, string _profileName, DungeonRunSaveData _dungeonRun)
    {
        // Uploads one dungeon run's fields within 25 seconds, handling the result only while the
        // run's profile is still current. A reply containing success marks the run Uploaded and
        // adds it to DungeonRunUploadQueue. Any failure or timeout raises
        // SaveDungeonRunCompleteEvent and UIUploadSaveErrorEvent.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_run");
        loginform.AddField("profileName", _profileName);
        loginform.AddField("uniqueSaveID", _dungeonRun.UniqueSaveID);
        loginform.AddField("run_guid", _dungeonRun.RunGuid);
        loginform.AddField("dungeon_type", _dungeonRun.DungeonType.TypeString);
        loginform.AddField("class_type", _dungeonRun.Class.TypeString);
        loginform.AddField("race_type", _dungeonRun.Race.TypeString);
        loginform.AddField("run_time", _dungeonRun.Time);
        loginform.AddField("run_badges", _dungeonRun.Badges);
        loginform.AddField("run_escape", _dungeonRun.Escape.ToString());
        loginform.AddField("run_victory", _dungeonRun.Victory.ToString());
        WWW webConnection = new WWW(saveLoadRunsURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        while (counter < 25)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
            if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
            {
                if (webConnection.isDone)
                {
                    counter = 25; //quit wait
                    if (WebConnectionError(webConnection))
                    {
                        EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
                        EventManager.AddEvent(new UIUploadSaveErrorEvent(_profileName));
                    }
                    else
                    {
                        InfoCarrier.GetInfoCarrier().Online = true;
                        if (KingdomManager.interfaceManager != null)
                        {
                            KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                        }
                        // Here a substring match is enough, unlike the exact comparison in
                        // WWWsave.
                        if (webConnection.text.IndexOf("success") > -1)
                        {
                            // Setting Uploaded stops SaveDungeonRun from posting this run again.
                            _dungeonRun.Uploaded = true;
                            InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(_dungeonRun);
                        }
                        else
                        {
                            EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
                            EventManager.AddEvent(new UIUploadSaveErrorEvent(_profileName));
                        }
                    }
                }
            }
        }
        if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
        {
            if (webConnection.isDone == false)
            {
                EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
                EventManager.AddEvent(new UIUploadSaveErrorEvent(_profileName));
            }
        }
        yield break;
    }

    private IEnumerator WWWloadRuns(string _user, string _pass, string _profileName)
    {
        // Downloads all server-side runs for a profile within 20 seconds. The runs come as one
        // text separated by NEWLINE. Each parsed run is attached and queued in
        // DungeonRunUploadQueue, and one SaveAllDungeonRunsEvent for the current profile follows.
        // LoadRunsCompleteEvent follows any successful reply, even an empty one. Errors and
        // timeouts raise UIDownloadSaveErrorEvent with its last argument true.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load_runs");
        loginform.AddField("profileName", _profileName);
        WWW webConnection = new WWW(saveLoadRunsURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        while (counter < 20)
        {   //20 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25; //quit wait
                if (WebConnectionError(webConnection))
                {
                    bool dbError = false;
                    if (webConnection.error == null && webConnection.text == "error")
                        dbError = true;
                    EventManager.AddEvent(new UIDownloadSaveErrorEvent(_profileName, dbError, true));
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;
                    if (KingdomManager.interfaceManager != null)
                    {
                        KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
                    }
                    if (webConnection.text.Length > 0)
                    {
                        string[] runs = webConnection.text.Split(new string[] { "NEWLINE" }, System.StringSplitOptions.RemoveEmptyEntries);

                        List<DungeonRunSaveData> loadedRuns = new List<DungeonRunSaveData>();

                        for (int i = 0; i < runs.Length; i++)
                        {
                            // Parts the parser cannot read come back null and are skipped.
                            DungeonRunSaveData newRun = DungeonRunParser.ParseDungeonRunString(runs[i]);
                            if (newRun != null)
                            {
                                loadedRuns.Add(newRun);
                            }
                        }
                        foreach (DungeonRunSaveData run in loadedRuns)
                        {
                            EventManager.AddEvent(new DungeonRunAttachEvent(run));
                            // Server runs are queued with whatever Uploaded value the parser gave
                            // them.
                            InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(run);
                        }

                        EventManager.AddEvent(new SaveAllDungeonRunsEvent(InfoCarrier.GetInfoCarrier().ProfileName));
                    }
                    EventManager.AddEvent(new LoadRunsCompleteEvent());
                }
            }
        }
        if (webConnection.isDone == false)
        {
            bool dbError = false;
            EventManager.AddEvent(new UIDownloadSaveErrorEvent(_profileName, dbError, true));
        }
        yield break;
    }

    private IEnumerator WWWsaveStat(string _user, string _pass, string _profileName, string _action, string _info, string _version)
    {
        // Posts one stat record and ignores the reply. The wait ends early only if the reply
        // arrives while the profile is still current; otherwise the coroutine idles for the full
        // 25 seconds.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_stat");
        loginform.AddField("profileName", _profileName);
        loginform.AddField("stat_action", _action);
        loginform.AddField("stat_info", _info);
        loginform.AddField("stat_version", _version);
        WWW webConnection = new WWW(saveStatsURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        while (counter < 25)
        {   //25 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
            {
                if (webConnection.isDone)
                {
                    counter = 25; //quit wait

                }
            }
        }
        yield break;
    }

    private IEnumerator WWWsaveStatAccumulate(string _user, string _pass, List<string> _statCode, List<string> _statSubcode, List<int> _changeNum)
    {
        // Posts a batch of stat increments. Their counters are reset before sending and restored
        // if the upload fails.
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_stat_accumulate_multi");
        for (int i = 0; i < _statCode.Count; i++)
        {
            // Repeated fields with a [] suffix carry one entry per stat, in list order.
            loginform.AddField("stat_code_array[]", _statCode[i]);
            loginform.AddField("stat_subcode_array[]", _statSubcode[i]);
            loginform.AddField("change_number_array[]", _changeNum[i]);

            // Counters keyed code|subcode are zeroed before sending. If the upload fails, the
            // change is added back: a key x|y sent with 3 that gained 2 in the meantime ends at 5.
            InfoCarrier.GetInfoCarrier().StatsList[_statCode[i] + "|" + _statSubcode[i]] = 0;
        }

        WWW webConnection = new WWW(saveStatsURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        bool error = false;
        while (counter < 25)
        {   //25 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25; //quit wait
                // A transport error or any body other than exactly success marks the upload as
                // failed.
                if (webConnection.error != null)
                {
                    error = true;
                }
                if (webConnection.text != "success")
                {
                    error = true;
                }
            }
        }
        // A timeout also counts as a failure, so the counts are restored.
        if (webConnection.isDone == false)
        {
            error = true;
        }
        if (error)
        {
            webConnection.Dispose();
            for (int i = 0; i < _statCode.Count; i++)
            {
                // Adding instead of assigning keeps any increments that arrived while the request
                // was in flight.
                InfoCarrier.GetInfoCarrier().StatsList[_statCode[i] + "|" + _statSubcode[i]] += _changeNum[i];
            }
        }
        yield break;
    }

    private IEnumerator WWWcheckUpdates(int _version)
    {
        // Sends the local version number and raises UIShowUpdateStatusEvent with whatever text
        // comes back, error bodies included; a timeout raises nothing.
        WWWForm loginform = new WWWForm();
        loginform.AddField("version", _version);
        WWW webConnection = new WWW(checkUpdateURL + Guid.NewGuid().ToString(), loginform);
        float counter = 0;
        while (counter < 25)
        {   //25 second timeout
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25; //quit wait
                EventManager.AddEvent(new UIShowUpdateStatusEvent(webConnection.text));
            }
        }
        yield break;
    }

}
