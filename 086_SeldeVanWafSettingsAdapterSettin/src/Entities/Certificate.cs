using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    using SeldeVan.Waf.Settings.AdapterSettings.Common;
    using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;
    using SeldeVan.Waf.Settings.AdapterSettings.Resources;    

    /// <summary>
    /// Certificate
    /// </summary>
    internal class Certificate : Subject, ICertificate
    {
        private string filename;
        private bool delete;
        private IList<ValidationError> errors;

        /// <summary>
        /// Gets the <see cref="X509Certificate"/>.
        /// </summary>
        private X509Certificate OriginalCertificate { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns>The name.</returns>
        public string Name { get; protected set; }

        /// <summary>
        /// Gets the issuer.
        /// </summary>
        /// <returns>The issuer.</returns>
        public string Issuer { get; protected set; }

        /// <summary>
        /// Gets the expiration <see cref="DateTime" />.
        /// </summary>
        /// <returns>The expiration <see cref="DateTime" />.</returns>
        public DateTime? ExpirationDate { get; protected set; } 

        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        /// <returns>The file name.</returns>
        public string Filename
        {
            get
            {
                return this.filename;
            }
            set
            {
                if (this.filename != value)
                {
                    this.filename = value;
                    this.Notify();
                }
            }
        } 

        /// <summary>
        /// Gets or sets whether the certificate should be deleted.
        /// </summary>
        /// <returns>The boolean.</returns>
        public bool Delete
        {
            get
            {
                return this.delete;
            }
            set
            {
                if (this.delete != value)
                {
                    this.delete = value;
                    this.Notify();
                }
            }
        }   

        /// <summary> 
        /// Gets a value indicating whether the currently attribute values are 
		///   all valid for this instance according to the business rules.
        /// </summary>
        /// <returns>A value indicating whether the currently attribute values are 
		///   all valid for this instance according to the business rules.</returns>
        public bool IsValid
        {
            get { return this.Errors.Count == 0; }
        }

        /// <summary>
        /// Gets the <see cref="ValidationError" />.
        /// </summary>
        /// <returns>The <see cref="ValidationError" />.</returns>
        public IList<ValidationError> Errors
        {
            get
            {
                if (this.errors == null)
                {
                    this.errors = new List<ValidationError>();
                }

                return this.errors;
            }
        }

        /// <summary>
        /// Error.
        /// </summary>
        /// <returns>No error.</returns>
        public string Error { get; protected set; }

        /// <summary>
        /// Returns the validation error message for the property with the provided name.
        /// </summary>
        /// <returns>A string which represents the validation error message for the property with the provided name.</returns>
        public string this[string propertyName]
        {
            get
            {
                return this.GetValidationError(propertyName);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Certificate" /> class
        /// using the given attribute values.
        /// </summary>
        /// <param name="originalCertificate">The original <see cref="X509Certificate" />.</param>
        public Certificate(X509Certificate originalCertificate)
            : base()
        {
            this.OriginalCertificate = originalCertificate;

            if (this.OriginalCertificate != null)
            {
                this.Name = this.OriginalCertificate.Subject;
                this.Issuer = this.OriginalCertificate.Issuer;
                this.ExpirationDate = DateTime.Parse(this.OriginalCertificate.GetExpirationDateString()); 
            }
        }

        /// <summary>
        /// Converts this domain entity to a <see cref="X509Certificate" />.
        /// </summary>
        /// <returns>A converted <see cref="X509Certificate" />.</returns>
        public X509Certificate Convert()
        {
            if (this.Delete)
            {
                return null;
            }

            if (string.IsNullOrEmpty(this.Filename))
            {
                return this.OriginalCertificate;
            }

            return X509Certificate.CreateFromCertFile(this.Filename);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="Object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            var that = obj as ICertificate;
            if (that == null)
            {
                return false;
            }

            if ((this.Name == null && that.Name != null) || (this.Name != null && !this.Name.Equals(that.Name)))
            {
                return false;
            }

            if ((this.Issuer == null && that.Issuer != null) || (this.Issuer != null && !this.Issuer.Equals(that.Issuer)))
            {
                return false;
            }
            
            if ((!this.ExpirationDate.HasValue && that.ExpirationDate.HasValue) || (this.ExpirationDate.HasValue && !this.ExpirationDate.Equals(that.ExpirationDate)))
            {
                return false;
            }

            if ((this.Filename == null && that.Filename != null) || (this.Filename != null && !this.Filename.Equals(that.Filename)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            return (this.Name != null ? this.Name.GetHashCode() : 0)
                    ^ (this.Issuer != null ? this.Issuer.GetHashCode() : 0)
                    ^ (this.ExpirationDate.HasValue ? this.ExpirationDate.GetHashCode() : 0)
                    ^ (this.Filename != null ? this.Filename.GetHashCode() : 0);
        }

        public object Clone()
        {
            var clone = new Certificate(this.OriginalCertificate);
            clone.filename = this.filename;
            clone.delete = this.delete;
            return clone;
        }

        /// <summary>
        /// Returns the validation error for the property with the provided name.
        /// </summary>
        /// <param name="propertyName">The name of the property whose error message to get.</param>
        /// <returns>The validation error for the property.
        /// The string is <c>null</c> (<c>Nothing</c> in Visual Basic) if validation succeeds.</returns>
        protected virtual string GetValidationError(string propertyName)
        {
            if (propertyName == "Filename")
            {
                if (!string.IsNullOrEmpty(this.Filename) && !this.IsValidCertificate(this.Filename))
                {
                    var hdr = UwaAdapter.msgValidationErrorInvalidCertificate_Hdr;
                    var msg = UwaAdapter.msgValidationErrorInvalidCertificate;
                    this.Errors.Set(new ValidationError(104, "Filename", hdr, msg));

                    return msg;
                }

                this.Errors.Remove("Filename");
            }

            return null;
        }

        private bool IsValidCertificate(string fullname)
        {
            try
            {
                if (File.Exists(fullname))
                {
                    X509Certificate cert = X509Certificate.CreateFromCertFile(fullname);
                    if (!string.IsNullOrEmpty(cert.Subject) && DateTime.Parse(cert.GetExpirationDateString()) > DateTime.Now)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch 
            {
                return false;
            }
        }
    }
}
