/*
 * Stand-in for a model DLL that a wrapper model of part 012 (Mc32BitWrapperModel /
 * Mc64BitWrapperModel) drives: the native side of a model keeps its own simulation time and
 * calculation state and answers the calls the wrapper makes (times in seconds, counted from the
 * simulation start; 0 is success, any other return value a failure code).
 *
 *   ReadyCalculation()     starts a run at time 0; 1 when no positive step time was given
 *   SetDeltaTime(dt)       step time
 *   SetTargetTime(t)       time the model calculates up to
 *   IsConverged()          1 when the time has reached the target, else 0
 *   GainSimulationTime()   advances the time by one step; 1 when no run is ready
 *   SuspendCalculation()   stops the run
 *   CompleteCalculation()  ends the run; 1 when no run was ready
 *
 * Built by ./build-and-test into bin/libnative_model.so, and with -DNATIVE_MODEL_PARTIAL into
 * bin/libnative_model_partial.so, a library that lacks ReadyCalculation (optional for the
 * wrappers) and IsConverged (needed).
 */

static double s_dTime = 0.0;
static double s_dDeltaTime = 0.0;
static double s_dTargetTime = 0.0;
/* calculation state: 0 idle (not ready, suspended or completed), 1 ready/running */
static int s_iState = 0;

#ifndef NATIVE_MODEL_PARTIAL
short ReadyCalculation(void)
{
    if (s_dDeltaTime <= 0.0)
    {
        return 1;
    }
    s_dTime = 0.0;
    s_iState = 1;
    return 0;
}

short IsConverged(void)
{
    return (s_dTime >= s_dTargetTime) ? 1 : 0;
}
#endif

short SetDeltaTime(double dDeltaTime)
{
    s_dDeltaTime = dDeltaTime;
    return 0;
}

short SetTargetTime(double dTargetTime)
{
    s_dTargetTime = dTargetTime;
    return 0;
}

short GainSimulationTime(void)
{
    if (s_iState != 1)
    {
        return 1;
    }
    s_dTime += s_dDeltaTime;
    return 0;
}

short SuspendCalculation(void)
{
    s_iState = 0;
    return 0;
}

short CompleteCalculation(void)
{
    if (s_iState != 1)
    {
        return 1;
    }
    s_iState = 0;
    return 0;
}
