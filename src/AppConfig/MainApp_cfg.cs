/*
 * Defines two serializable records: SensProtocol describes one sensor channel by sensor and axis
 * names, type, log file path and a Show flag, and sensorData pairs a name with a float value that
 * starts at 0.
 */
using System;
using System.IO.Ports;

namespace AppConfig 
{
    [Serializable]
    public class SensProtocol
    {
        private String _sensorName;
        private String _axisName;
        private sensType _sensType;
        private String _logFilePath;
        private bool _show = false;
        public String SensorName { get { return _sensorName; } set { _sensorName = value; } }
        public String AxisName { get { return _axisName; } set { _axisName = value; } }
        public sensType SensType { get { return _sensType; } set { _sensType = value; } }
        public String LogFilePath { get { return _logFilePath; } set { _logFilePath = value; } }
        public bool Show { get { return _show; } set { _show = value; } }
        public static bool operator ==(SensProtocol x, SensProtocol y)
        {
            // Equal only when all five properties match, with strings compared by content; both
            // operands must be non-null.
            if (x.SensorName != y.SensorName || x.AxisName != y.AxisName || x.SensType != y.SensType || x.LogFilePath != y.LogFilePath || x.Show != y.Show)
                return false;
            else
                return true;
        }
        public static bool operator !=(SensProtocol x, SensProtocol y)
        {
            return !(x==y);
        }
        
    }

    [Serializable]
    public class sensorData
    {
        private string _Name;
        private float _Value = 0;
        public string Name { get { return _Name; } set { _Name = value; } }
        public float Value { get { return _Value; } set { _Value = value; } }
    }
}
