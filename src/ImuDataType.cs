/// <summary>
/// Holds one sample: a value per axis and its message number. Constructors make a zeroed sample, a
/// deep copy, one filled with a single value (NaN marks skipped messages), or a copy of an array.
/// </summary>
public class ImuDataType
{
    public double[] ImValues;
    public double ImMsgNum;

    public ImuDataType(int length)
    {
        ImValues = new double[length];
        for (int i = 0; i < ImValues.Length; i++)
        {
            ImValues[i] = 0;
        }
        ImMsgNum = 0;
    }
    public ImuDataType(ImuDataType data)
    {
        // A new array, so the copy shares no storage with data.
        ImValues = new double[data.ImValues.Length];
        for (int i = 0; i < ImValues.Length; i++)
        {
            ImValues[i] = data.ImValues[i];
        }
        ImMsgNum = data.ImMsgNum;
    }
    public ImuDataType(double data, double msgNum, int length)
    {
        ImValues = new double[length];
        for (int i = 0; i < ImValues.Length; i++)
        {
            ImValues[i] = data;
        }
        ImMsgNum = msgNum;
    }

    public ImuDataType(double[] data, double msgNum)
    {
        // Copies data, so later changes to the caller's array don't reach this sample.
        ImValues = new double[data.Length];
        for (int i = 0; i < data.Length; i++)
        {
            ImValues[i] = data[i];
        }
        ImMsgNum = msgNum;
    }
}
