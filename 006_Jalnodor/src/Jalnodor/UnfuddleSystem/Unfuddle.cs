/*
 * Runs the debug log and console. Each log call becomes a LogInfo in a 500-entry circular buffer,
 * goes to an optional custom message handler, and then triggers either a custom display callback
 * or a fallback that writes to the Unity console. Logs tied to an object carry a TypeIdentifier
 * from a handler for that type, which numbers instances in the order they are first logged.
 * CommandHandler maps the text before the first dot to an UnfuddleCommand subclass found by
 * reflection and runs it with the rest as arguments. Unity's own log stream can be fed in, and
 * system names map to subsystems and colors.
 */
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Reflection;
using System;
using Jalnodor.UnfuddleSystem.Helpers;
using Jalnodor.UnfuddleSystem.Commands;
using StringComparer = System.StringComparer;
using Debug = UnityEngine.Debug;

namespace Jalnodor.UnfuddleSystem
{
    /// <summary>
    /// Read-only record of one log entry. The system name is lowercased in the constructor, so a
    /// null system throws there. The system maps ignore case, so the lowercased name still matches
    /// them.
    /// </summary>
    public class LogInfo
    {
        private TypeIdentifier _typeID;
        private MessageFilter _filterID;
        private string _systemName;
        private string _message;

        public LogInfo(string message, MessageFilter id, string system = "", TypeIdentifier typeID = null)
        {
            _message = message;
            _filterID = id;
            _systemName = system.ToLower();
            _typeID = typeID;
        }
        private LogInfo() { }

        public TypeIdentifier typeID { get { return _typeID; } }
        public MessageFilter filterID { get { return _filterID; } }
        public string systemName { get { return _systemName; } }
        public string message { get { return _message; } }
    }

    public static class Unfuddle
    {
        #region System and Subsytem message tag/color mapping
        public static class System
        {
            public static readonly string SYSTEM1 = "Sys1";
            public static readonly string SYSTEM2 = "Sys2";
        }
        public static class SubSystem
        {
            public static readonly string SYSTEM1SUB1 = "Sys1Sub1";
            public static readonly string SYSTEM1SUB2 = "Sys1Sub2";
            public static readonly string SYSTEM1SUB3 = "Sys1Sub3";

            public static readonly string SYSTEM2SUB1 = "Sys2Sub1";
            public static readonly string SYSTEM2SUB2 = "Sys2Sub2";
            public static readonly string SYSTEM2SUB3 = "Sys2Sub3";
        }
        /// <summary>
        /// Both maps ignore case. They stay empty until the first color or subsystem lookup calls
        /// MapSystemMessages.
        /// </summary>
        static Dictionary<string, string[]> _systemToSubSystems = new Dictionary<string, string[]>(StringComparer.InvariantCultureIgnoreCase);
        static Dictionary<string, string> _systemToColorCode = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        static bool _areSystemsMapped = false;
        #endregion

        static readonly int BUFFER_SIZE = 500;
        /// <summary>
        /// Keeps the newest 500 entries. Once the buffer is full, each new entry overwrites the
        /// oldest one, and index 0 is always the oldest entry kept.
        /// </summary>
        static CircularBuffer<LogInfo> _rawMessageBuffer = new CircularBuffer<LogInfo>(BUFFER_SIZE);

        /// <summary>
        /// One handler per runtime type, created the first time an object of that type is logged,
        /// so instance numbers count separately for each type.
        /// </summary>
        static Dictionary<Type, TypeIdentifierHandler> _typeToRefHandler = new Dictionary<Type, TypeIdentifierHandler>();


        /// <summary>
        /// Counts the entries held, up to 500. GetMessage indexes from the oldest entry, so
        /// MessageBufferSize - 1 is the newest.
        /// </summary>
        public static int MessageBufferSize { get { return _rawMessageBuffer.Length; } }
        public static LogInfo GetMessage(int index)
        {
            return _rawMessageBuffer[index];
        }

        private static void Log(object obj, string msg, MessageFilter id = MessageFilter.LOG, string systemName = "")
        {
            // Uses the runtime type, so a null obj throws here.
            Type type = obj.GetType();
            if(!_typeToRefHandler.ContainsKey(type))
            {
                _typeToRefHandler.Add(type, new TypeIdentifierHandler());
            }

            // While this same object is alive, each call returns the same TypeIdentifier. Dead
            // weak references found during the search are dropped from the handler.
            TypeIdentifier info = _typeToRefHandler[type].ObtainReferenceID(obj);
            GenerateLogInfo(msg, id, systemName, info);

            if(CustomMessageHandling != null)
            {
                // Passes the entry just added. Example: after the 503rd message the front is 3,
                // and index 499 maps to 499 + 3 - 500 = 2, the slot just written.
                CustomMessageHandling(_rawMessageBuffer[_rawMessageBuffer.Length - 1]);
            }

            // Runs after the custom handler, so the display step sees an entry that is already
            // stored and handled.
            UpdateOutputVisuals();
        }

        private static void Log(string msg, MessageFilter id = MessageFilter.LOG, string systemName = "")
        {
            GenerateLogInfo(msg, id, systemName);

            if (CustomMessageHandling != null)
            {
                CustomMessageHandling(_rawMessageBuffer[_rawMessageBuffer.Length - 1]);
            }

            UpdateOutputVisuals();
        }

        /// <summary>
        /// Because these methods are Conditional, calls to them and their argument expressions are
        /// removed from any caller compiled without the EnableDebugLog symbol.
        /// </summary>
        [Conditional("EnableDebugLog")]
        public static void LogNote(string message, string systemName = "") { Log(message, MessageFilter.LOG, systemName); }
        [Conditional("EnableDebugLog")]
        public static void LogError(string message, string systemName = "") { Log(message, MessageFilter.ERROR, systemName); }
        [Conditional("EnableDebugLog")]
        public static void LogWarning(string message, string systemName = "") { Log(message, MessageFilter.WARNING, systemName); }
        [Conditional("EnableDebugLog")]
        public static void LogSuccess(string message, string systemName = "") { Log(message, MessageFilter.SUCCESS, systemName); }
        [Conditional("EnableDebugLog")]
        public static void LogSpecial(string message, string systemName = "") { Log(message, MessageFilter.SPECIAL, systemName); }

        private static void GenerateLogInfo(string formattedMsg, MessageFilter id, string systemName = "", TypeIdentifier typeIdentifier = null)
        {
            _rawMessageBuffer.Add(new LogInfo(formattedMsg, id, systemName, typeIdentifier));
        }

        public delegate void MessageFormattingDelegate(LogInfo logInfo);
        public delegate void OutputVisualDisplayDelegate();

        /// <summary>
        /// Public fields that can be set directly as well as through the Register methods. Each
        /// holds one delegate, and registering a new one replaces the old.
        /// </summary>
        public static MessageFormattingDelegate CustomMessageHandling;
        public static OutputVisualDisplayDelegate CustomOutputDisplay;

        static void UpdateOutputVisuals()
        {
            if(CustomOutputDisplay != null)
            {
                CustomOutputDisplay();
            }
            else
            {
                DefaultOutputVisualLog();
            }
        }

        /// <summary>
        /// Function to handle custom formatting of log messages as they are produced or retrieved.
        /// </summary>
        public static void RegisterCustomMessageHandler(MessageFormattingDelegate messageFormatter)
        {
            CustomMessageHandling = messageFormatter;
        }

        /// <summary>
        /// Function to handle custom visualization of log messages when produced.
        /// </summary>
        public static void RegisterCustomVisualOutputHandler(OutputVisualDisplayDelegate outputHandler)
        {
            CustomOutputDisplay = outputHandler;
        }

        /// <summary>
        /// Strong references to commands that called Retain, which keep them from being collected
        /// until they call Release. Each command is held at most once.
        /// </summary>
        static List<UnfuddleCommand> _retainedCommands = new List<UnfuddleCommand>();
        static void RetainCommand(UnfuddleCommand debugCommand)
        {
            if (!_retainedCommands.Contains(debugCommand))
                _retainedCommands.Add(debugCommand);
        }

        static void ReleaseCommand(UnfuddleCommand debugCommand)
        {
            if (_retainedCommands.Contains(debugCommand))
                _retainedCommands.Remove(debugCommand);
        }

        private static string CommandInputStringToClassName(string cmdStr)
        {
            // Example: "clear player prefs" becomes "ClearPlayerPrefsCommand", and lowercasing
            // first turns "OBJ" into "ObjCommand".
            string lowerCaseStr = cmdStr.ToLower();
            char[] delimiters = { ' ' };
            // Input made only of spaces yields no segments, so the result is the bare name
            // "Command".
            string[] cmdSegments = lowerCaseStr.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            string assembledString = string.Empty;

            for (int i = 0; i < cmdSegments.Length; ++i)
            {
                string cmd = cmdSegments[i];
                assembledString += Char.ToUpper(cmd[0]) + cmd.Substring(1);
            }
            return assembledString + "Command";
        }

        private static List<string> _allCommandNames;
        private static Dictionary<string, Type> _allCommands;
        private static string _allCommandNamesHelpInfo;
        public static void CommandHandler(string commandInfo)
        {
            // Builds the command table by reflection on the first call; later calls return at
            // once.
            FindAllCommands();

            // Example: "Obj.Canvas all" splits into "Obj" and "Canvas all". Text with no dot is
            // taken whole as the command name, with no arguments.
            string[] subStrings = UnfuddleHelpers.SplitOnFirstDot(commandInfo);
            if (subStrings.Length == 0)
            {
                Log("Invalid debug command entered.", MessageFilter.SPECIAL);
                return;
            }

            string className = CommandInputStringToClassName(subStrings[0]);
            Type comType = null;
            if (_allCommands.ContainsKey(className))
            {
                comType = _allCommands[className];
            }
            else
            {
                Log(string.Format("<b>{0} is not a valid command.</b>", className), MessageFilter.SPECIAL, string.Empty);
                return;
            }

            string restOfArgs = string.Empty;
            if (subStrings.Length > 1)
                restOfArgs = subStrings[1];

            UnfuddleCommand unfuddleCommand = null;
            try
            {
                // Needs a public parameterless constructor. Any failure is swallowed here and
                // reported below as a SPECIAL entry.
                unfuddleCommand = Activator.CreateInstance(comType) as UnfuddleCommand;
            }
            catch (Exception)
            { }

            if (unfuddleCommand != null)
            {
                // Routes the command's Retain and Release to the retained list above;
                // SetRetentionDelegates ignores any later call once set.
                unfuddleCommand.SetRetentionDelegates(RetainCommand, ReleaseCommand);

                // A command may override ParseArgs; the base version splits on spaces and drops
                // empty entries.
                string[] subArgs = unfuddleCommand.ParseArgs(restOfArgs);
                unfuddleCommand.Execute(subArgs);
            }
            else
            {
                Log(string.Format("<b>{0} command encountered an error while attempting to create and invoke the command.</b>", className), MessageFilter.SPECIAL, string.Empty);
            }
        }

        public static void CommandHelp(string commandName = "")
        {
            FindAllCommands();

            // With no name, the method returns after building the command table and logs nothing.
            if(string.IsNullOrEmpty(commandName))
            {
                return;
            }

            string className = CommandInputStringToClassName(commandName);
            Type comType = null;
            if (_allCommands.ContainsKey(className))
            {
                comType = _allCommands[className];
            }
            else
            {
                Log(string.Format("<b> No help info available! {0} is not a valid command.</b>", commandName), MessageFilter.SPECIAL, string.Empty);
                return;
            }

            UnfuddleCommand unfuddleCommand = null;
            try
            {
                unfuddleCommand = Activator.CreateInstance(comType) as UnfuddleCommand;
            }
            catch (Exception)
            { }

            if (unfuddleCommand != null)
            {
                Log(string.Format("{0}: {1}", className, unfuddleCommand.HelpInfo()), MessageFilter.SPECIAL, string.Empty);
            }
            else
            {
                Log(string.Format("<b>{0} command encountered an error while attempting to extract it's help information!</b>", commandName), MessageFilter.SPECIAL, string.Empty);
            }
        }

        private static void FindAllCommands()
        {
            if (_allCommandNames != null && _allCommands != null)
                return;

            _allCommandNamesHelpInfo = "-- List Of Commands --";

            _allCommandNames = new List<string>();
            _allCommands = new Dictionary<string, Type>();

            // Only types in this assembly are scanned, so command classes in other assemblies are
            // never found.
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            Type UnfuddleCommandType = typeof(UnfuddleCommand);
            Type[] assemblyTypes = thisAssembly.GetTypes();

            for (int i = 0; i < assemblyTypes.Length; ++i)
            {
                if (assemblyTypes[i] == UnfuddleCommandType)
                    continue;

                // Matches every subclass, abstract ones included. Keys are plain class names, so
                // two command classes with the same name in different namespaces make Add throw.
                if (UnfuddleCommandType.IsAssignableFrom(assemblyTypes[i]))
                {
                    _allCommandNames.Add(assemblyTypes[i].Name); //lookup list of names, to be able to sort them and make the output list nicer
                    _allCommands.Add(assemblyTypes[i].Name, assemblyTypes[i]); //import all types

                }
            }

            _allCommandNames.Sort(); //alphabetize
            string curr = string.Empty;

            for (int j = 0; j < _allCommandNames.Count; ++j)
            {
                curr = string.Empty;

                //Convert the underlying command object type names into names that can be be typed on the console
                //FooBar (the underlying class type name) will become Foo Bar
                for (int k = 0; k < _allCommandNames[j].Length; ++k)
                {
                    // Example: "ClearPlayerPrefsCommand" becomes "Clear Player Prefs Command", and
                    // the check below cuts the trailing " Command" to leave "Clear Player Prefs".
                    if (Char.IsUpper(_allCommandNames[j][k]) && curr.Length > 0)
                    {
                        curr += " " + _allCommandNames[j][k];
                    }
                    else
                        curr += _allCommandNames[j][k];
                }

                if (curr.EndsWith(" Command"))
                {
                    curr = curr.Substring(0, curr.Length - " Command".Length);

                    // The header set above keeps the text non-empty, so each name starts on its
                    // own line.
                    if (_allCommandNamesHelpInfo != string.Empty)
                        _allCommandNamesHelpInfo += "\n";

                    _allCommandNamesHelpInfo += curr;
                }
                else
                {
                    //every command ends with COMMAND, unless this is not a command!
                }
            }

            _allCommandNamesHelpInfo += "\n-- Enter 'Help.(command name)' for more information on a specific command.";
        }

        #region Unity Specific Functions
        [Conditional("EnableDebugLog")]
        public static void LogNote(object obj, string message, string systemName = "") { Log(obj, message, MessageFilter.LOG, systemName); }
        [Conditional("EnableDebugLog")]
        public static void LogError(object obj, string message, string systemName = "") { Log(obj, message, MessageFilter.ERROR, systemName); }
        [Conditional("EnableDebugLog")]
        public static void LogWarning(object obj, string message, string systemName = "") { Log(obj, message, MessageFilter.WARNING, systemName); }
        [Conditional("EnableDebugLog")]
        public static void LogSuccess(object obj, string message, string systemName = "") { Log(obj, message, MessageFilter.SUCCESS, systemName); }

        /// <summary>
        /// Must run only once, which the _areSystemsMapped flag ensures; a second run would throw
        /// on duplicate keys.
        /// </summary>
        private static void MapSystemMessages()
        {
            //System 1
            _systemToColorCode.Add(SubSystem.SYSTEM1SUB1, "FF00FF"); //Magenta
            _systemToColorCode.Add(SubSystem.SYSTEM1SUB2, "FF4DFF"); //Magenta Light ++
            _systemToColorCode.Add(SubSystem.SYSTEM1SUB3, "FF99FF"); //Magenta Light +++

            //System 2
            _systemToColorCode.Add(SubSystem.SYSTEM2SUB1, "CCFF33"); //Funky Green
            _systemToColorCode.Add(SubSystem.SYSTEM2SUB2, "DBFF70"); //Funky Green Light ++
            _systemToColorCode.Add(SubSystem.SYSTEM2SUB3, "EBFFAD"); //Funky Green Light +++

            // Each system lists its three subsystems. Only the subsystem names above carry colors,
            // so a system name gets no color of its own.
            _systemToSubSystems.Add(System.SYSTEM1, new string[3] { SubSystem.SYSTEM1SUB1, SubSystem.SYSTEM1SUB2, SubSystem.SYSTEM1SUB3 });
            _systemToSubSystems.Add(System.SYSTEM2, new string[3] { SubSystem.SYSTEM2SUB1, SubSystem.SYSTEM2SUB2, SubSystem.SYSTEM2SUB3 });

            _areSystemsMapped = true;
        }

        public static string GetSystemColorCode(string systemName)
        {
            if(!_areSystemsMapped)
            {
                MapSystemMessages();
            }

            if (_systemToColorCode.ContainsKey(systemName))
            {
                // Example: "sys1sub1" matches regardless of case and gives "#FF00FFFF", the stored
                // RGB plus full alpha. Unknown names, system names among them, give opaque white.
                return string.Format("#{0}FF", _systemToColorCode[systemName]);
            }
            return "#FFFFFFFF";
        }
        public static string[] GetRelatedSubSystems(string systemName)
        {
            if (!_areSystemsMapped)
            {
                MapSystemMessages();
            }

            if (_systemToSubSystems.ContainsKey(systemName))
            {
                return _systemToSubSystems[systemName];
            }
            // Returns null rather than an empty array for an unknown system.
            return null;
        }

        [Conditional("EnableDebugLog")]
        public static void InitLandscape()
        {
            // Loads a prefab from Resources by name and instantiates it. If no such prefab exists,
            // Load returns null and Instantiate throws.
            GameObject.Instantiate(Resources.Load("ConsoleLandscapeView"));
        }

        [Conditional("EnableDebugLog")]
        public static void InitPortrait()
        {
            GameObject.Instantiate(Resources.Load("ConsolePortraitView"));
        }

        private static bool _isUnityLoggingRegistered = false;
        public static void RegisterUnityLogging()
        {
            // The flag stops the handler from being subscribed twice, which would record each
            // Unity message twice.
            if(!_isUnityLoggingRegistered)
            {
                Application.logMessageReceived += HandleUnityLog;
                _isUnityLoggingRegistered = true;
            }
        }

        public static void DeregisterUnityLogging()
        {
            if(_isUnityLoggingRegistered)
            {
                Application.logMessageReceived -= HandleUnityLog;
                _isUnityLoggingRegistered = false;
            }
        }

        public static void HandleUnityLog(string msg, string stackTrace, LogType type)
        {
            MessageFilter filterID = MessageFilter.LOG;
            switch(type)
            {
                // Assert and Exception are grouped with Error; any other LogType keeps the default
                // LOG filter.
                case LogType.Assert:
                case LogType.Error:
                case LogType.Exception:
                    filterID = MessageFilter.ERROR;
                    break;
                case LogType.Warning:
                    filterID = MessageFilter.WARNING;
                    break;
                case LogType.Log:
                    filterID = MessageFilter.LOG;
                    break;
            }
            
            if(filterID == MessageFilter.ERROR)
            {
                // Error entries store the stack trace directly ahead of the message text, with no
                // separator.
                Log(stackTrace + msg, MessageFilter.ERROR, string.Empty);
            }
            else
            {
                Log(msg, filterID, string.Empty);
            }
            
            
        }

        static bool _isAlreadyWarned = false;

        private static void DefaultOutputVisualLog()
        {
            // Returns when Unity logging is routed here, because writing back to the Unity console
            // would raise logMessageReceived again and loop through Log without end. In that case
            // entries are only stored.
            if (_isUnityLoggingRegistered)
                return;

            // Reads the entry just added, which is the newest in the buffer.
            LogInfo logInfo = _rawMessageBuffer[MessageBufferSize - 1];

            // The notice is written only before the first entry sent to the Unity console.
            if (!_isAlreadyWarned)
            {
                _isAlreadyWarned = true;
                Debug.LogWarning("In-Game debug console not available. Using the Unity console instead.");
            }

            switch (logInfo.filterID)
            {
                case MessageFilter.ERROR:
                    Debug.LogError(logInfo.message);
                    break;
                case MessageFilter.WARNING:
                    Debug.LogWarning(logInfo.message);
                    break;
                default:
                    Debug.Log(logInfo.message);
                    break;
            }
        }

        #endregion
    } //end class Unfuddle

} //end namespace
