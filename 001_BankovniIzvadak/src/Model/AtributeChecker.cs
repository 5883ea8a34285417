/*
 * Reads the Polje attribute of a property named by a lambda such as () => IzvorDokumenta and
 * reports whether its Vrsta is Mandatory. The lambda body must be a member access, or the cast
 * throws.
 */
using System;
using System.Linq.Expressions;

namespace BankovniIzvadak.Model
{
    class AtributeChecker
    {
        public static bool IsMandtory<T>(Expression<Func<T>> expr)
        {
            // The member's Expression.Type is the type of the object the property is read from,
            // for example R300_Labela.
            return CheckMandatory(((MemberExpression)expr.Body).Expression.Type, GetPropName(expr));
        }
        private static string GetPropName<T>(Expression<Func<T>> expr)
        {
            return ((MemberExpression)expr.Body).Member.Name;
        }
        private static bool CheckMandatory(Type t, string name)
        {

            var props = t.GetProperty(name);
            var atr = props.GetCustomAttributes(false);
            if (atr.Length == 0)
                throw new Exception("Nema definiranog atributa polje!");
            return (atr[0] as PoljeAttribute).Vrsta == TipPolja.Mandatory;
        }
    }
}
