/*
 * A user record built by copying nine fields from the JSON transfer object. The DTO's Culture,
 * DefaultSurveyCulture, Guid and LastSelection are not carried over.
 */
using System;

#region Base Dependencies
using UserDto = Feature.Cases.User.Serializable.UserDto;

#endregion

namespace Feature.Cases.User.Serializable
{
    public class User
    {
        public long Id { get; set; }
        public string Username { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public long Status { get; set; }
        public long CurrentGroupId { get; set; }
        public long UtcOffset { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        public DateTimeOffset PasswordExpiryDate { get; set; }
        

        /// <summary>
        /// Copies values one by one, so later changes to the DTO do not affect this object; a null
        /// DTO throws NullReferenceException.
        /// </summary>
        public User(UserDto userDTO)
        {
            this.Id = userDTO.Id;
            this.CurrentGroupId = userDTO.CurrentGroupId;
            this.Username = userDTO.Username;
            this.Email = userDTO.Email;
            this.Status = userDTO.Status;
            this.DisplayName = userDTO.DisplayName;
            this.UtcOffset = userDTO.UtcOffset;
            this.DateCreated = userDTO.DateCreated;
            this.PasswordExpiryDate = userDTO.PasswordExpiryDate;
        }
    }
}
