/*
 * Holds the calibration settings: the ordered list of procedure steps, the path of the results
 * log, and the path and run flag of an external program started after a run. CalCfg and CalStep
 * each offer a copy constructor and == and != operators that compare every field, so a
 * configuration can be copied and later compared with its copy. ProcStepNumIsOk checks one step's
 * result row number against every other step in the list. CalStep keeps its position and speed as
 * RotTabStc values, with flat per-axis properties on top.
 */
using System;
using System.Collections.Generic;


namespace AppConfig
{
    public class CalCfg
    {
        private string _logPath;
        private string _calExePath;
        private bool _runExe;
        /// <summary>
        /// Steps run in list order, and each step whose calFileLineNo is non-negative also gets one
        /// row in the calibration log.
        /// </summary>
        private List<CalStep> _procedure;



        public string logPath { get { return _logPath; } set { _logPath = value; } }
        public string calExePath { get { return _calExePath; } set { _calExePath = value; } }
        public bool runExe { get { return _runExe; } set { _runExe = value; } }
        public List<CalStep> procedure { get { return _procedure; } set { _procedure = value; } }

        /// <summary>
        /// Relative defaults resolve against the process's current directory; the external program
        /// is off and the procedure starts empty.
        /// </summary>
        public CalCfg()
        {
            _calExePath = ".\\calUtility.exe";
            _logPath = ".\\calData.csv";
            _procedure = new List<CalStep>();
            _runExe = false;
        }
        /// <summary>
        /// The list is new but holds the same CalStep objects, so adding or removing steps in the
        /// copy leaves the pattern alone, while editing a step through either changes both.
        /// </summary>
        public CalCfg(CalCfg pattern)
        {
            _calExePath = pattern._calExePath;
            _logPath = pattern._logPath;
            _procedure = new List<CalStep>(pattern._procedure);
            _runExe = pattern._runExe;
        }


        /// <summary>
        /// A ROTATE or STATIC step must have a unique, non-negative calFileLineNo, and unless it is
        /// 0 some other ROTATE or STATIC step must hold the number one lower. Example: numbers 0,1,2
        /// pass; 0,2 fail for 2; a second 1 fails. Other commands always pass.
        /// </summary>
        public bool ProcStepNumIsOk(int row_index)
        {
            int duplicateCnt = 0, predecessorCnt = 0;
            // Only a ROTATE or STATIC step is checked; row_index must lie within the list, or the
            // indexer throws ArgumentOutOfRangeException.
            if (procedure[row_index].command == CalCmd.ROTATE || procedure[row_index].command == CalCmd.STATIC)
            {
                if (procedure[row_index].calFileLineNo < 0)
                    return false;
                for (int i = 0; i < procedure.Count; i++)
                {
                    // Only other ROTATE and STATIC steps hold result rows; the fixed numbers of
                    // the other commands are neither duplicates nor predecessors.
                    if (i != row_index && (procedure[i].command == CalCmd.ROTATE || procedure[i].command == CalCmd.STATIC))
                    {
                        if(procedure[i].calFileLineNo == procedure[row_index].calFileLineNo)
                            duplicateCnt++;
                        else
                        {
                            if(procedure[row_index].calFileLineNo > 0 && procedure[i].calFileLineNo == procedure[row_index].calFileLineNo - 1)
                                predecessorCnt++;
                        }
                    }
                }
                if (duplicateCnt > 0 || (predecessorCnt <= 0 && procedure[row_index].calFileLineNo != 0))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Both operands must be non-null, since fields are read without a check. Steps are
        /// compared pairwise by position, so the same steps in a different order are unequal.
        /// </summary>
        public static bool operator ==(CalCfg x, CalCfg y)
        {
            if (x._procedure.Count != y._procedure.Count)
                return false;
            for (int i = 0; i < x._procedure.Count; i++)
            {
                // This uses CalStep's operator, so steps compare by their fields rather than by
                // reference.
                if (x._procedure[i] != y._procedure[i])
                   return false;
            }
            if (x._calExePath != y._calExePath || x._logPath != y._logPath || x._runExe != y._runExe)
                return false;
            return true;
        }
        public static bool operator !=(CalCfg x, CalCfg y)
        {
            return !(x==y); 
        }
    }

    [Serializable]
    public class CalStep
    {
        private CalCmd _command;

        private RotTabStc _possition;
        private RotTabStc _speed;

        private float _time;
        private String _note;
        /// <summary>
        /// The step's row in the calibration log; a negative number gives the step no row.
        /// </summary>
        private int _calFileLineNo;

        public CalCmd command { get { return _command; } set { _command = value; } }
        public float possitionIA { get { return _possition.IA; } set { _possition.IA = value; } }
        public float possitionOA { get { return _possition.OA; } set { _possition.OA = value; } }
        public float speedIA { get { return _speed.IA; } set { _speed.IA = value; } }
        public float speedOA { get { return _speed.OA; } set { _speed.OA = value; } }
        public RotTabStc possition { get { return _possition; } set { _possition = value; } }
        public RotTabStc speed { get { return _speed; } set { _speed = value; } }
        public float time { get { return _time; } set { _time = value; } }
        public string note { get { return _note; } set { _note = value; } }
        public int calFileLineNo { get { return _calFileLineNo; } set { _calFileLineNo = value; } }

        /// <summary>
        /// A new step is a HOME with zero time and row 0, so it counts as a log row until its
        /// number is changed.
        /// </summary>
        public CalStep()
        {
            command = CalCmd.HOME;
            possition = new RotTabStc();
            speed = new RotTabStc();
            time = 0.0f;
            note = String.Empty;
            calFileLineNo = 0;
        }
        public CalStep(CalStep pattern)
        {
            command = pattern.command;
            // Position and speed are rebuilt through RotTabStc's copy constructor rather than
            // shared with the pattern.
            possition = new RotTabStc(pattern.possition);
            speed = new RotTabStc(pattern.speed);
            time = pattern.time;
            note = pattern.note;
            calFileLineNo = pattern.calFileLineNo;
        }
        public static bool operator ==(CalStep x, CalStep y)
        {
            // All six fields must match; time is compared exactly as a float, and note by string
            // content.
            if (x.command != y.command || x.possition != y.possition || x.speed != y.speed || x.time != y.time || x.note != y.note || x.calFileLineNo != y.calFileLineNo)
                return false;
            else
                return true;
        }
        public static bool operator !=(CalStep x, CalStep y)
        {
            return !(x == y);
        }
    }
}
