/// <summary>
/// Whether ControllerAccelerometer has taken its rest pose. The aircraft scripts wait for
/// CalibratedIPhone and the ball and labyrinth scripts for IsCalibrated; both name the same value,
/// so one calibration serves every tilt game.
/// </summary>
[System.Serializable]
public enum CalibrationStatus {
 NotCalibrated,
 IsCalibrated,
 CalibratedIPhone = IsCalibrated
}
