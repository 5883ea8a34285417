/*
 * Contract for records that carry nullable IDPdv and IDStv integers.
 */
namespace FenneLia.Model
{
	using System.ComponentModel.DataAnnotations;

    internal interface ISkPdv
    {
		int? IDPdv {get;set;}
		int? IDStv {get;set;}
	}
}
