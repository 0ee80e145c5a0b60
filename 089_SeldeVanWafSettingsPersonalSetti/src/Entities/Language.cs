namespace SeldeVan.Waf.Settings.PersonalSettings.Entities
{
    using System;
    using System.Resources;

    /// <summary>
    /// Language
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Language" /> class.
        /// </summary>
        public Language()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Language" /> class; the name is the code's text in the
        /// Texts resources, else the code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <exception cref="ArgumentNullException">
        /// code is null or empty.
        /// </exception>
        public Language(string code) : this()
        {
            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentNullException("code");
            }

            this.Code = code;
            ResourceManager resourceManager = new ResourceManager("SeldeVan.Waf.Settings.PersonalSettings.Resources.Texts", this.GetType().Assembly);
            this.Name = resourceManager.GetString(this.Code) ?? this.Code;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Language" /> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        public Language(string code, string name) : this()
        {
            this.Code = code;
            this.Name = name;
        }

        /// <summary>
        /// Returns the name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
