/// <summary>
/// Specifies the status of online updates.
/// </summary>
public enum BinaryOnlineUpdateStatus {
    
    /// <summary>
    /// The binaries status is unknown.
    /// </summary>
    Unknown,
    
    /// <summary>
    /// The binaries are on the local machine
    /// </summary>
    DownloadedToLocalMachine,
    
    /// <summary>
    /// The binaries have been applied on the local machine.
    /// </summary>
    AppliedOnLocalMachine,
    
    /// <summary>
    /// There was an error while applying the binaries on the local machine.
    /// </summary>
    ErrorWhileTryingToApply,
}
