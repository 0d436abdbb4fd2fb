namespace MotorEx
{
    /// <summary>
    /// Status bits of a slave's X word, by bit index.
    /// </summary>
    public enum MotorBitX
    {
        READY, SVO_ON, OP_ENABLE, FAULT, VOLTAGE, QUICK_STOP, SVO_OFF, WARNING,
        ACTIVE_MODE_STOP, REMOTE, TARGET_REACHED, INTERNAL_LIMIT, SET_POINT_ACK, SVO_ERROR, TOQ_LIMIT, SAFETY_ACTIVE,
    }

    /// <summary>
    /// Request bits of a slave's Y word, by bit index.
    /// </summary>
    public enum MotorBitY
    {
        REQ_SVO_ON, REQ_FAULT_RST, REQ_HOME, REQ_JOG_P, REQ_JOG_M, REQ_MOVE_TO, REQ_MOVE_2ND, REQ_MOVE_ONE, REQ_MOVE_STOP, REQ_CONTINUE,
    }

    public enum MotorWdX { CURR_POS, CURR_SPD, CURR_TOQ, ERR_CODE }

    public enum MotorWdY { PP_POS, PP_SPD, PP_ACCEL, PP_DECEL, PV_SPD, OP_MODE }
}
