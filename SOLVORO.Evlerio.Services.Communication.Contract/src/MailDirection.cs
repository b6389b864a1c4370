/// <summary>
/// Direction of mail; Both covers inbound and outbound together.
/// </summary>
public enum MailDirection : int
{
    
    OutBound = 0,
    
    InBound = 1,
    
    Both = 2,
}
