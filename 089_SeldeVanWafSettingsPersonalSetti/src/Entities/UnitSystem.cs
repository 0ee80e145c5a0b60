namespace SeldeVan.Waf.Settings.PersonalSettings.Entities
{
    using System;
    using System.Resources;

    /// <summary>
    /// Unit system
    /// </summary>
    public class UnitSystem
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
        /// Initializes a new instance of the <see cref="UnitSystem" /> class.
        /// </summary>
        public UnitSystem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitSystem" /> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <exception cref="ArgumentNullException">
        /// code is null or empty.
        /// </exception>
        public UnitSystem(string code) : this()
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
        /// Initializes a new instance of the <see cref="UnitSystem" /> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        public UnitSystem(string code, string name) : this()
        {
            this.Code = code;
            this.Name = name;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
