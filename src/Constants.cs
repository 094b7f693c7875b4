/*
 * Compile-time module counts, message-length arithmetic, label tables and per-quantity min/max
 * bounds, all exposed as static members for use across the program.
 */
using System;

public static class Constants
{
    public const uint MPU_I2C_MODULE_CNT = 20;
    public const uint MPU_SPI_MODULE_CNT = 20;
    /// <summary>
    /// 20 + 20 gives 40 modules in total.
    /// </summary>
    public const uint IMU_MODULE_CNT = MPU_I2C_MODULE_CNT + MPU_SPI_MODULE_CNT;
    public const uint MODULE_DATA_CNT = 7;

    public const uint LENGTH_OF_DOUBLE = 4;
    public const uint LENGTH_OF_ID = 6;
    public const uint LENGTH_OF_PACKET_NUMBER = 4;
    public const uint LENGTH_OF_PREFIX = 2 * LENGTH_OF_DOUBLE;
    public const uint LENGTH_OF_DATA_CELL = 1 * LENGTH_OF_DOUBLE;
    public const uint LENGTH_OF_HEADER = LENGTH_OF_ID + LENGTH_OF_PACKET_NUMBER + LENGTH_OF_PREFIX;
    /// <summary>
    /// Worked example: the header is 6 + 4 + 8 = 18, the data is 4 * 7 * 40 = 1120, so the total is
    /// 1138.
    /// </summary>
    public const uint LENGTH_OF_MSG = LENGTH_OF_HEADER + (LENGTH_OF_DATA_CELL * MODULE_DATA_CNT * IMU_MODULE_CNT);
    public const uint CAL_DATA_ROW_CNT = 9 * 4;
    public const uint LABEL_COUNT = 3;

    public static readonly String[] LABEL_LIST = { "A", "B", "C" };
    /// <summary>
    /// Index-aligned with LABEL_LIST; both hold LABEL_COUNT entries.
    /// </summary>
    public static readonly int[] LABEL_POS     = { 0, 1, 2 };

    public const double TEMP_MAX =  150.0;
    public const double TEMP_MIN = -80.0;
    public const double GYRO_MAX =  1000.0;
    public const double GYRO_MIN = -1000.0;
    public const double ACC_MAX =  20.0;
    public const double ACC_MIN = -20.0;

    public const int DATA_RATE = 80;
};
