/// <summary>
/// Process contract with separate start and complete calls.
/// </summary>
public interface IProcessBase
{
    void StartProcess();

    void CompleteProcess();
}
