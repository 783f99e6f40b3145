namespace SelteRio.tordalorCard
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void upgradeVersionCompletedEventHandler(object sender, upgradeVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void UpdateUserCompletedEventHandler(object sender, UpdateUserCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void GetUserListCompletedEventHandler(object sender, GetUserListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ResetUserPasswordCompletedEventHandler(object sender, ResetUserPasswordCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void UpdateUserStatusCompletedEventHandler(object sender, UpdateUserStatusCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void GetuserTransactionCompletedEventHandler(object sender, GetuserTransactionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void SearchTransactionCompletedEventHandler(object sender, SearchTransactionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void SearchTransactionEANCompletedEventHandler(object sender, SearchTransactionEANCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void GetDelayedCompletedEventHandler(object sender, GetDelayedCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ExecuteRechargeBTKCompletedEventHandler(object sender, ExecuteRechargeBTKCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ExecuteRechargeELKCompletedEventHandler(object sender, ExecuteRechargeELKCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ExecuteRechargeTSTCompletedEventHandler(object sender, ExecuteRechargeTSTCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void GetInboundCompletedEventHandler(object sender, GetInboundCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void InsertMessageCompletedEventHandler(object sender, InsertMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void UpdateMessageCompletedEventHandler(object sender, UpdateMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void GetCSVTransactionCompletedEventHandler(object sender, GetCSVTransactionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void GetSettlementCompletedEventHandler(object sender, GetSettlementCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void UserSettlementCompletedEventHandler(object sender, UserSettlementCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void SurveysCompletedEventHandler(object sender, SurveysCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ExecuteRechargeCompletedEventHandler(object sender, ExecuteRechargeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ExecuteRechargeDFCompletedEventHandler(object sender, ExecuteRechargeDFCompletedEventArgs e);
}
