namespace SelveTor.Classes.BusinessClasses
{
    public static class Enums
    {
        /// <summary>
        /// شماره خانه در Params.UserAccessLevel برای مدیریت کالاها
        /// </summary>
        public enum AccessLevels
        {
            EditProducts = 54,
            PrintBarcodeEtiketBtnInProductManagement = 55
        }
    }
}
