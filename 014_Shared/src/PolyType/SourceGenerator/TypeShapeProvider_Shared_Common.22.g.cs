namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Immutable;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using static PolyType.SourceGenModel.SourceGenTypeShapeHelpers;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private sealed partial class TypeShapeProvider_Shared_Common_Methods
        {
            public void InitializeCreateArgumentStateDelegate3(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public bool GetDelegate19(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state)
            {
                return state.Arguments.Item3;
            }
            public void InitializeCreateArgumentStateDelegate5(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, bool value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Guid> Invoke33(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.TerminalState_AddAsync(state.Arguments));
            }
            public global::Shared.Common.Entities.TerminalState GetDelegate34(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState> state)
            {
                return state.Arguments;
            }
            public void InitializeCreateArgumentStateDelegate34(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState> state, global::Shared.Common.Entities.TerminalState value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Guid> Invoke35(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.TerminalState_UpdateAsync(state.Arguments));
            }
            public global::Shared.Common.Entities.TerminalState GetDelegate35(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState> state)
            {
                return state.Arguments;
            }
            public void InitializeCreateArgumentStateDelegate35(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState> state, global::Shared.Common.Entities.TerminalState value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>> Invoke63(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>(target.TerminalTemplate_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public string[] GetDelegate64(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate64(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, string[] value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public bool GetDelegate65(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate65(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, bool value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>> Invoke73(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>(target.TerminalTemplate_GetUpdatedSinceAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }
            public global::System.DateTime GetDelegate74(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate74(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, global::System.DateTime value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public string[] GetDelegate76(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate76(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public bool GetDelegate78(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state)
            {
                return state.Arguments.Item3;
            }
            public void InitializeCreateArgumentStateDelegate80(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, bool value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>> Invoke83(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>(target.TerminalTemplate_GetPaginatedAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4));
            }
            public int GetDelegate84(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate84(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, int value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public int GetDelegate85(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate85(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, int value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public string GetDelegate86(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item3;
            }
            public void InitializeCreateArgumentStateDelegate87(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, string value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }
            public string[] GetDelegate88(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item4;
            }
            public void InitializeCreateArgumentStateDelegate88(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, string[] value)
            {
                state.Arguments.Item4 = value;
                state.MarkArgumentSet(3);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate> Invoke95(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target.TerminalTemplate_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public global::System.Guid GetDelegate96(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate96(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public string[] GetDelegate97(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate97(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate> Invoke100(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target.TerminalTemplate_GetFirstAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> GetDelegate101(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate101(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public string[] GetDelegate102(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate102(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate> Invoke110(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target.TerminalTemplate_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> GetDelegate111(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate111(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public string[] GetDelegate112(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate112(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate> Invoke125(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target.TerminalTemplate_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }
            public global::System.Guid GetDelegate126(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate126(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> GetDelegate127(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate127(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public string[] GetDelegate128(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item3;
            }
            public void InitializeCreateArgumentStateDelegate128(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string[] value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate> Invoke135(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target.TerminalTemplate_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }
            public global::System.Guid GetDelegate136(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate136(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> GetDelegate137(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate137(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public string[] GetDelegate138(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state)
            {
                return state.Arguments.Item3;
            }
            public void InitializeCreateArgumentStateDelegate138(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string[] value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Guid> Invoke153(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.TerminalTemplate_AddAsync(state.Arguments));
            }
            public global::Shared.Common.Entities.TerminalTemplate GetDelegate154(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state)
            {
                return state.Arguments;
            }
            public void InitializeCreateArgumentStateDelegate154(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state, global::Shared.Common.Entities.TerminalTemplate value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Guid> Invoke155(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.TerminalTemplate_UpdateAsync(state.Arguments));
            }
            public global::Shared.Common.Entities.TerminalTemplate GetDelegate156(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state)
            {
                return state.Arguments;
            }
            public void InitializeCreateArgumentStateDelegate156(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state, global::Shared.Common.Entities.TerminalTemplate value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Threading.Tasks.ValueTask<bool> Invoke157(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state)
            {
                return new global::System.Threading.Tasks.ValueTask<bool>(target.TerminalTemplate_DeleteAsync(state.Arguments));
            }
            public global::Shared.Common.Entities.TerminalTemplate GetDelegate158(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state)
            {
                return state.Arguments;
            }
            public void InitializeCreateArgumentStateDelegate158(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate> state, global::Shared.Common.Entities.TerminalTemplate value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>> Invoke186(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>(target.TerminalTemplateScreen_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public string[] GetDelegate187(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate187(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, string[] value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public bool GetDelegate188(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate188(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, bool value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalType>> Invoke218(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalType>>(target.TerminalType_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public string[] GetDelegate219(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate219(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, string[] value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public bool GetDelegate220(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate220(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, bool value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> Invoke250(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>(target.TerminalPrinter_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public string[] GetDelegate251(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate251(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, string[] value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public bool GetDelegate252(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate252(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, bool value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> Invoke260(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<string>)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>(target.TerminalPrinter_SyncAllAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public global::System.Guid GetDelegate261(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<string>)> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate261(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<string>)> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public global::System.Collections.Generic.List<string> GetDelegate262(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<string>)> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate262(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<string>)> state, global::System.Collections.Generic.List<string> value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>> Invoke282(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>>(target.TradeLot_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public string[] GetDelegate283(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate283(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, string[] value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public bool GetDelegate284(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate284(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, bool value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>> Invoke314(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>(target.TradeLot_GetPaginatedAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4));
            }
            public int GetDelegate315(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate315(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, int value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public int GetDelegate316(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate316(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, int value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public string GetDelegate317(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item3;
            }
            public void InitializeCreateArgumentStateDelegate318(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, string value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }
            public string[] GetDelegate319(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state)
            {
                return state.Arguments.Item4;
            }
            public void InitializeCreateArgumentStateDelegate319(ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state, string[] value)
            {
                state.Arguments.Item4 = value;
                state.MarkArgumentSet(3);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TradeLot> Invoke326(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TradeLot>(target.TradeLot_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public global::System.Guid GetDelegate327(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate327(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public string[] GetDelegate328(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state)
            {
                return state.Arguments.Item2;
            }
            public void InitializeCreateArgumentStateDelegate328(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }
            public global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TradeLot> Invoke336(ref global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[])> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TradeLot>(target.TradeLot_FindByCodeAsync(state.Arguments.Item1, state.Arguments.Item2));
            }
            public string GetDelegate337(ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[])> state)
            {
                return state.Arguments.Item1;
            }
            public void InitializeCreateArgumentStateDelegate337(ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[])> state, string value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }
            public string[] GetDelegate338(ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[])> state)
            {
                return state.Arguments.Item2;
            }
        }
    }
}
