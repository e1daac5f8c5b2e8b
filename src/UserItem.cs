namespace TorraVia
{
    /// <summary>
    /// Read-only after construction; changing an account means building a new one.
    /// </summary>
    public class UserItem
    {
        public UserItem(string user, string password, bool isChecked)
        {
            this.User = user;
            this.Password = password;
            this.IsChecked = isChecked;
        }

        public string User { get; }

        public string Password { get; }

        public bool IsChecked { get; }
    }
}
