using SponsorPay.MiniJSON;
namespace SponsorPay
{
}
