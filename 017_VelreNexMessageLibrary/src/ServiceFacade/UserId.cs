/*
 * Identifies a user by country ID plus user ID, as an immutable value with equality over both
 * parts. Both parts are used for hashing, so instances work as dictionary keys. FullId joins the
 * parts, while ToString shows the user ID first with the country ID in brackets.
 */
namespace VelreNexMessageLibrary.ServiceFacade
{
    public sealed class UserId
    {
        private readonly string countryId;
        private readonly string userId;
  
        public UserId(string countryId, string userId)
        {
            this.countryId = countryId;
            this.userId = userId;
        }

        public string FullId
        {
            // Joins the two parts with no separator, so country X and user 42 give X42. A null
            // part counts as empty.
            get { return countryId + userId; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Requires the exact UserId type before the typed comparison runs.
            if (obj.GetType() != typeof (UserId))
            {
                return false;
            }
            return Equals((UserId) obj);
        }

        public bool Equals(UserId other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Compares each part with the static object.Equals, so two null parts count as equal.
            // Countries A and BC give the same FullId as countries AB and C, yet they are not
            // equal.
            return Equals(other.countryId, countryId) && Equals(other.userId, userId);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplies by 397 in unchecked context, so overflow wraps instead of throwing. A
                // null part contributes 0.
                return ((countryId != null ? countryId.GetHashCode() : 0)*397) ^ (userId != null ? userId.GetHashCode() : 0);
            }
        }

        public override string ToString()
        {
            // Country X and user 42 give "42 (X)".
            return string.Format("{0} ({1})", userId, countryId);
        }
    }
}
