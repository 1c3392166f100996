namespace Nova.Control
{
    public class netPicview {}
}
