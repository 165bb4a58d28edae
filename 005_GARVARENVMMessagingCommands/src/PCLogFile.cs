/*
 * Describes, as serializable data, the log files gathered from one computer. It records the
 * computer's Windows and system names and IP address, a log folder path with a total size, and
 * flags with file names and sizes for the Windows application and system logs. It also holds a
 * list of per-process entries, each giving a process ident and instance number plus a flag, file
 * name and size for a program log and for a program config file. PCLogFile.Clone copies the scalar
 * fields and gives the clone a new list of cloned ProcessLog entries.
 */
using System;
using System.Collections.Generic;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ProcessLog : ICloneable
    {
        uint processIdent;

        public uint ProcessIdent
        {
            get { return processIdent; }
            set { processIdent = value; }
        }

        uint processInstance;

        public uint ProcessInstance
        {
            get { return processInstance; }
            set { processInstance = value; }
        }

        /// <summary>
        /// Each flag travels with its own file name and size; the three are set independently and
        /// nothing ties them together, so a false flag may still carry a name.
        /// </summary>
        bool programLog;

        public bool ProgramLog
        {
            get { return programLog; }
            set { programLog = value; }
        }

        string programLogFileName;

        public string ProgramLogFileName
        {
            get { return programLogFileName; }
            set { programLogFileName = value; }
        }

        /// <summary>
        /// Sizes are long, so values beyond int's 2,147,483,647 fit; nothing restricts them to
        /// non-negative values.
        /// </summary>
        long programLogSize;

        public long ProgramLogSize
        {
            get { return programLogSize; }
            set { programLogSize = value; }
        }

        bool programConfig;

        public bool ProgramConfig
        {
            get { return programConfig; }
            set { programConfig = value; }
        }

        string programConfigFileName;

        public string ProgramConfigFileName
        {
            get { return programConfigFileName; }
            set { programConfigFileName = value; }
        }

        long programConfigSize;

        public long ProgramConfigSize
        {
            get { return programConfigSize; }
            set { programConfigSize = value; }
        }

        public ProcessLog(uint processIdent, uint processInstance, bool programLog, string programLogFileName, long programLogSize, bool programConfig, string programConfigFileName, long programConfigSize)
        {
            this.processIdent = processIdent;
            this.processInstance = processInstance;
            this.programLog = programLog;
            this.programLogFileName = programLogFileName;
            this.programLogSize = programLogSize;
            this.programConfig = programConfig;
            this.programConfigFileName = programConfigFileName;
            this.programConfigSize = programConfigSize;
        }

        /// <summary>
        /// Leaves every field at its default: both idents 0, both flags false, both sizes 0 and
        /// both file names null.
        /// </summary>
        public ProcessLog()
        {
        }

        /// <summary>
        /// A memberwise copy is complete here since all eight fields are numbers, bools or
        /// immutable strings.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    [Serializable]
    public class PCLogFile : ICloneable
    {
        string windowsComputerName;

        public string WindowsComputerName
        {
            get { return windowsComputerName; }
            set { windowsComputerName = value; }
        }

        string vmSystemComputerName;

        public string VMSystemComputerName
        {
            get { return vmSystemComputerName; }
            set { vmSystemComputerName = value; }
        }

        string vmSystemComputerIPAddress;

        public string VMSystemComputerIPAddress
        {
            get { return vmSystemComputerIPAddress; }
            set { vmSystemComputerIPAddress = value; }
        }

        string logFilesPath;

        public string LogFilesPath
        {
            get { return logFilesPath; }
            set { logFilesPath = value; }
        }

        /// <summary>
        /// LogFilesSize is a separate value set by the caller; it is not computed from the
        /// application, system or process log sizes.
        /// </summary>
        long logFilesSize;

        public long LogFilesSize
        {
            get { return logFilesSize; }
            set { logFilesSize = value; }
        }

        bool windowsAppLog;

        public bool WindowsAppLog
        {
            get { return windowsAppLog; }
            set { windowsAppLog = value; }
        }

        string windowsAppLogFileName;

        public string WindowsAppLogFileName
        {
            get { return windowsAppLogFileName; }
            set { windowsAppLogFileName = value; }
        }

        long windowsAppLogFileSize;

        public long WindowsAppLogFileSize
        {
            get { return windowsAppLogFileSize; }
            set { windowsAppLogFileSize = value; }
        }

        bool windowsSysLog;

        public bool WindowsSysLog
        {
            get { return windowsSysLog; }
            set { windowsSysLog = value; }
        }

        string windowsSysLogFileName;

        public string WindowsSysLogFileName
        {
            get { return windowsSysLogFileName; }
            set { windowsSysLogFileName = value; }
        }

        long windowsSysLogFileSize;

        public long WindowsSysLogFileSize
        {
            get { return windowsSysLogFileSize; }
            set { windowsSysLogFileSize = value; }
        }

        /// <summary>
        /// The initializer gives the parameterless constructor an empty list, which Clone needs
        /// because it enumerates this list without a null check.
        /// </summary>
        List<ProcessLog> processLogList = new List<ProcessLog>();

        public List<ProcessLog> ProcessLogList
        {
            get { return processLogList; }
            set { processLogList = value; }
        }

        public PCLogFile(string windowsComputerName, string vmSystemComputerName, string vmSystemComputerIPAddress, string logFilesPath, long logFilesSize, bool windowsAppLog, string windowsAppLogFileName, long windowsAppLogFileSize, bool windowsSysLog, string windowsSysLogFileName, long windowsSysLogFileSize, List<ProcessLog> processLogList)
        {
            this.windowsComputerName = windowsComputerName;
            this.vmSystemComputerName = vmSystemComputerName;
            this.vmSystemComputerIPAddress = vmSystemComputerIPAddress;
            this.logFilesPath = logFilesPath;
            this.logFilesSize = logFilesSize;
            this.windowsAppLog = windowsAppLog;
            this.windowsAppLogFileName = windowsAppLogFileName;
            this.windowsAppLogFileSize = windowsAppLogFileSize;
            this.windowsSysLog = windowsSysLog;
            this.windowsSysLogFileName = windowsSysLogFileName;
            this.windowsSysLogFileSize = windowsSysLogFileSize;
            // Replaces the initializer's empty list with the caller's list by reference; a null
            // argument leaves the field null, and Clone would then throw.
            this.processLogList = processLogList;
        }

        /// <summary>
        /// Produces an object with null names and path, zero sizes, false flags and an empty
        /// process log list.
        /// </summary>
        public PCLogFile()
        {
        }

        public object Clone()
        {
            // MemberwiseClone fully copies the strings, longs and bools; only the list reference
            // is shared at this point, and it is replaced next.
            PCLogFile tempClone = (PCLogFile)this.MemberwiseClone();

            tempClone.processLogList = new List<ProcessLog>();

            foreach (ProcessLog tempProcessLog in this.processLogList)
            {
                // Each ProcessLog is cloned into the new list, so a source with two entries yields
                // a clone whose two entries are distinct objects with equal values, in the same
                // order.
                tempClone.processLogList.Add((ProcessLog)tempProcessLog.Clone());
            }

            return tempClone;
        }
    }
}
