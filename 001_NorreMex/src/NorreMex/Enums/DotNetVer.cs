/*
 * Lists .NET Framework versions 4.5 to 4.8, each with a readable name in its Display attribute and
 * an explicit int value. The values rise with the version, so comparing two members numerically
 * follows version order, e.g. DotNet472 < DotNet48.
 */
using System.ComponentModel.DataAnnotations;

namespace NorreMex.Enums
{
    public enum DotNetVer : int
    {
        [Display(Name = ".NET Framework 4.5")]
        DotNet45 = 378389,
        [Display(Name = ".NET Framework 4.5.1")]
        DotNet451 = 378675,
        [Display(Name = ".NET Framework 4.5.2")]
        DotNet452 = 379893,
        [Display(Name = ".NET Framework 4.6")]
        DotNet46 = 393295,
        [Display(Name = ".NET Framework 4.6 SP1")]
        DotNet46SP1 = 393297,
        [Display(Name = ".NET Framework 4.6.1")]
        DotNet461 = 394254,
        [Display(Name = ".NET Framework 4.6.2")]
        DotNet462 = 394802,
        [Display(Name = ".NET Framework 4.7")]
        DotNet47 = 460798,
        [Display(Name = ".NET Framework 4.7.1")]
        DotNet471 = 461308,
        [Display(Name = ".NET Framework 4.7.2")]
        DotNet472 = 461808,        
        [Display(Name = ".NET Framework 4.8")]
        DotNet48 = 528040
    }
}
