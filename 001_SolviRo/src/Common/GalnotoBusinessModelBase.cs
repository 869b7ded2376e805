/*
 * Base for stored business models: gives each one an Id and a Created time that fill themselves in
 * on first read, and keeps Created and Deleted in UTC.
 */
using System;
using SolviRo.Attributes;

namespace SolviRo.Common
{
    public abstract class GalnotoBusinessModelBase : GalnotoModel
    {
        private Guid _id;
        private DateTime _created;
        private DateTime? _deleted;

        protected GalnotoBusinessModelBase()
        {
            _id = Guid.Empty;
            _created = DateTime.MinValue;
        }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid Id
        {
            get
            {
                // Guid.Empty doubles as "not set", so the first read, or a read after assigning
                // Guid.Empty, creates and keeps a new Guid.
                if (_id.Equals(Guid.Empty))
                {
                    _id = Guid.NewGuid();
                }

                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public DateTime Created
        {
            get
            {
                // DateTime.MinValue likewise means unset; the first read stores the current UTC
                // time, so the value depends on when it is first read, not on construction.
                if (_created.Equals(DateTime.MinValue))
                {
                    _created = DateTime.UtcNow;
                }
                return _created;
            }
            set
            {
                var createdDate = value;

                // Local and Unspecified kinds go through ToUniversalTime, which treats Unspecified
                // as local time; an Unspecified 12:00 on a UTC+2 machine is stored as 10:00 UTC.
                if (!createdDate.Kind.Equals(DateTimeKind.Utc))
                {
                    createdDate = createdDate.ToUniversalTime();
                }

                _created = createdDate;
            }
        }

        public DateTime? Deleted
        {
            get => _deleted;
            set
            {
                // Null clears the deletion mark; a given date gets the same UTC conversion as
                // Created.
                if (value.HasValue)
                {
                    var deletedDate = value.Value;

                    if (!deletedDate.Kind.Equals(DateTimeKind.Utc))
                    {
                        deletedDate = deletedDate.ToUniversalTime();
                    }

                    _deleted = deletedDate;
                }
                else
                {
                    _deleted = null;
                }
            }
        }
    }
}
