namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Service response of software downloads done on BO
    /// </summary>
    public class ErrorContainer
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ErrorContainer"/> class
        /// </summary>
        public ErrorContainer() { }

        /// <summary>
        /// Creates a new instance of the <see cref="ErrorContainer"/> class
        /// </summary>
        /// <param name="error">The <see cref="Error"/>object associated with this container</param>
        public ErrorContainer(Error error)
        {
            this.Error = error;
        }

        /// <summary>
        /// Gets or sets the error object with this container.
        /// </summary>
        public Error Error { get; set; }
    }
}
