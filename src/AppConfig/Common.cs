/*
 * Bundles the table, sensor and calibration settings and defines enums for limit index, sensor
 * kind and calibration step.
 */
namespace AppConfig
{
    public struct AppCfgData
    {
        public RotTabCfg rotTabCfg;
        public SensCfg sensCfg;
        public CalCfg calCfg;
    }

    public enum PossitionMinMax { min, max };
    public enum sensType { accel, gyro, temp, other };
    public enum CalCmd { HOME, MOVE, REMOVE_OFFSET, WAIT, STATIC, ROTATE };
}
