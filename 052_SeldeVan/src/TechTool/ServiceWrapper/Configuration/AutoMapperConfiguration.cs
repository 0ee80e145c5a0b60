namespace SeldeVan.TechTool.ServiceWrapper.Configuration
{
	using AutoMapper;
	using SeldeVan.TechTool.ServiceWrapper.Configuration.Profiles;

	/// <summary>
	/// Class to eperform the Automapper configuration.
	/// </summary>
	public static class AutoMapperConfiguration
	{
		private static IMapper mapper = null;
		private static IMapper dynamicMapper = null;

		/// <summary>
		/// Peforms the Automapper configuration.
		/// </summary>
		public static void Configure()
		{
			mapper = new MapperConfiguration(cfg => 
			{
				cfg.AddProfile<ServiceContractsReportServiceToTransferReportService>();
			}).CreateMapper();

			dynamicMapper = new MapperConfiguration(cfg =>
			{
				cfg.CreateMissingTypeMaps = true;
			}).CreateMapper();
		}

		/// <summary>
        /// Gets the mapper.
        /// </summary>
        /// <value>
        /// The mapper.
        /// </value>
        public static IMapper Mapper
        {
            get
            {
                return mapper;
            }
        }

		/// <summary>
		/// Gets the dynamic mapper.
		/// </summary>
		/// <value>
		/// The mapper.
		/// </value>
		public static IMapper DynamicMapper
		{
			get
			{
				return dynamicMapper;
			}
		}
	}
}
