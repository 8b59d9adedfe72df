/*
 * Pairs an authentication mode with its description for a combo box; ToString returns the
 * description. Index is the entry's position as SqlAuthenticationList sets it, and -1 when not
 * given.
 */
using System;
using System.Windows.Forms;

namespace LorriZa
{
    public class SqlAuthentication : ICloneable
    {
        public SqlAuthenticationModes Mode;

        public object Clone()
        {
            return MemberwiseClone();
        }

        public string Description = "";

        public int Index = -1;

        public SqlAuthentication(SqlAuthenticationModes Mode_, string Description_, int Index_ = -1)
        {
            Mode = Mode_;
            Description = Description_;
            Index = Index_;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
