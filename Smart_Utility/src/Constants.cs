namespace Smart_Utility
{
    /// <summary>
    /// Motor registers of model 0x3084: button modes 7 to 12, PWM frequencies 13 and 14, repeat
    /// counts 15 to 20.
    /// </summary>
    public enum Other
    {
        ButtonMode1 = 7,
        ButtonMode2 = 8,
        ButtonMode3 = 9,
        DCMotor2_Pulse = 10,
        DCMotor3_Pulse = 11,
        DCMotor4_Pulse = 12,
        DCMotor12_PWM = 13,
        DCMotor34_PWM = 14,
        StepMotor1_Repeat = 15,
        StepMotor2_Repeat = 16,
        DCMotor1_Repeat = 17,
        DCMotor2_Repeat = 18,
        DCMotor3_Repeat = 19,
        DCMotor4_Repeat = 20
    }

    public enum eModbus
    {
        Modbus_Timeout = 304
    }

    public partial class Form1
    {
        // The same register numbers, as the settings pages read and write them.
        const int DCMotor2_Pulse = (int)Other.DCMotor2_Pulse;
        const int DCMotor3_Pulse = (int)Other.DCMotor3_Pulse;
        const int DCMotor4_Pulse = (int)Other.DCMotor4_Pulse;
        const int DCMotor12_PWM = (int)Other.DCMotor12_PWM;
        const int DCMotor34_PWM = (int)Other.DCMotor34_PWM;
        const int StepMotor1_Repeat = (int)Other.StepMotor1_Repeat;
        const int DCMotor1_Repeat = (int)Other.DCMotor1_Repeat;
        const int DCMotor2_Repeat = (int)Other.DCMotor2_Repeat;
        const int DCMotor3_Repeat = (int)Other.DCMotor3_Repeat;
        const int DCMotor4_Repeat = (int)Other.DCMotor4_Repeat;

        const int PWS = 240;                        // stored password, 4 registers
        const int PWC = 244;                        // entered password, 4 registers, sent before each settings write
        const int ReMark = 256;                     // remark (alias) text, 32 registers
        const int LogicGate_Output_SAddr = 164;     // byte of the first logic gate output coil

        // Names of the AIOType grid's drop-down columns.
        const string InputType_Ch01_1012 = "CH0~1 Input Type";
        const string InputType_Ch23_1012 = "CH2~3 Input Type";
        const string InputType_1019 = "Input Type";
        const string InputType_Ch01_1013 = "CH0~1 Input Type";
        const string InputType_Ch23_1013 = "CH2~3 Input Type";
        const string InputType_1020 = "Input Type";
        const string InputType_8019 = "Input Type";
        const string OutputType_1012 = "Output Type";
        const string OutputType_1013 = "Output Type";
        const string OutputType_1026 = "Output Type";
        const string OutputType_1038 = "Output Type";
    }
}
