namespace BugTracker.WebUX.Workspace.Modules
{
    /// <summary>
    /// Reportee, here to avoid name conflict with a potential entity
    /// Name clash is in the sense of what if Person is also the name of
    /// an entity?
    /// </summary>
    public sealed class Reportee
    {
        /// <summary>
        /// ReportedBy ID
        /// </summary>
        public int ReportedByID { get; set; }
        
        /// <summary>
        /// Name of the person who is being reported.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="reportedById">Id of person who is being reported</param>
        /// <param name="fullName">Name of the person who is being reported</param>
        public Reportee(int reportedById, string fullName)
        {
            // The ID is stored exactly as given. Zero and negative values are accepted, and the
            // public setter lets callers change it after construction.
            ReportedByID = reportedById;
            // A null or empty name is kept as it is, so anything bound to Name shows whatever was
            // passed.
            Name = fullName;
        }
    }

    /// <summary>
    /// User, declared here to avoid mismatch with existing entity if any.
    /// </summary>
    public sealed class User
    {
        /// <summary>
        /// User ID
        /// </summary>
        public int BTUserID { get; set; }

        /// <summary>
        /// User name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="userId">Id of the User</param>
        /// <param name="fullName">Name of user</param>
        public User(int userId, string fullName)
        {
            // As in Reportee, any int is stored here, including zero.
            BTUserID = userId;
            Name = fullName;
        }
    }
}
