namespace C2P
{
    public partial class Vocabolario
    {
        protected mod_ricercaGenerica mod_ricercaGenerica;

        protected mod_righePag mod_righePag1;

        protected mod_vocabolario Mod_vocabolario1;

        protected mod_lemmiVocab Mod_lemmiVocab1;
    }
}
