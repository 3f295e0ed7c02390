/*
 * Two ways to authenticate, each with a display label read through StringValue.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum AuthenticationType
    {
        [StringValue("Windows Integrated Authentication")]
        WindowsAuthentication,

        [StringValue("SQL Server Authentication")]
        SqlServerAuthentication
    }
}
