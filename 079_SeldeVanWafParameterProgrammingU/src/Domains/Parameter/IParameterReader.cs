/*
 * Reads parameters either by a password-requirement flag or by a list of codes. It supports
 * cancellation and provides the password parameter.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IParameterReader
    {
        IEnumerable<IParameter> Read(bool userRequiresPassword);
        IEnumerable<IParameter> Read(IEnumerable<string> parameterCodes);
        void Cancel();
        bool IsCancelled { get; }
        IParameter GetPasswordParameter();
    }
}
