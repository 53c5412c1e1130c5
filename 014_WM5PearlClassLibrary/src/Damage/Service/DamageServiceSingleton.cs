namespace WM5PearlClassLibrary.Damage.Service
{
    /// <summary>
    /// <see cref="IDamageServiceFacade"/> singleton to be used in damage server communication operations.
    /// </summary>
    public static class DamageServiceSingleton
    {
        /// <summary>
        /// Created eagerly. The setter lets callers substitute another IDamageServiceFacade
        /// implementation.
        /// </summary>
        private static IDamageServiceFacade damageService = new DamageService();

        /// <summary>
        /// Gets and sets the <see cref="IDamageServiceFacade"/> instance of the singleton.
        /// </summary>
        public static IDamageServiceFacade DamageService
        {
            get { return damageService; }
            set { damageService = value; }
        }
    }
}
