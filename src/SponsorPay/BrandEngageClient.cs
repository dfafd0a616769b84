using UnityEngine;
using SponsorPay.MiniJSON;

namespace SponsorPay
{
}
