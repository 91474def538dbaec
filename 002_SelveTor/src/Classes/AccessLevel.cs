namespace SelveTor.Classes
{
    /// <summary>
    /// شماره خانه در Params.UserAccessLevel (Check_UserAccessLevel)
    /// </summary>
    public enum AccessLevel
    {
        FourSeparatedHall_TablesAndTakeawayAndDelivery = 13,
        StartTable = 14,
        Allow_ViewStatus_openedTables = 15,
        TakeAway = 16,
        Halls = 17,
        Delivery = 18
    }

    /// <summary>
    /// شماره خانه در Params.UserAccessLevel برای نمایش قیمت ها در انبارگردانی
    /// </summary>
    public enum VariableAccessLevel
    {
        Show_Price3_MyOrder = 26,
        Access_Show_LastPurchasePrice = 27
    }
}
