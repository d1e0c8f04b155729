namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// The Whistle Board account; Guid is given by the server and identifies the driver's rides.
    /// </summary>
    public class User
    {
        public string Username { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Guid { get; set; }
    }
}
