/// <summary>
/// Holds only a private result field initialized to 0, which nothing here reads.
/// </summary>
public class UpdateState {
    private int result = 0;
}
