/* Stand-in for the native BIM import library BIMimport.dll that part 013 (Model/BimImportDll.cs) and the
 * IFC import wizard 035 (IFCImportData.cs) call; built as libBIMimport.so, which Mono loads for "BIMimport.dll".
 * The IFC file is read and its geometry made by IFC++ (Debian's libifcplusplus, with its Carve kernel):
 * each IfcSpace's body becomes one closed shell, its coplanar triangles merged back into polygon faces.
 * Only the calls that 013 and 035 make are here, with the XML and buffers they read (see 013's Agent.cs).
 * Left plain: windows and doors are not cut into the space faces (no subfaces), the schema files and the
 * epsilon are not used, and Merged mode's boolean union hands back the spaces' shells un-united. */
#include <algorithm>
#include <cstdint>
#include <cstdio>
#include <cstring>
#include <fstream>
#include <map>
#include <sstream>
#include <string>
#include <vector>
#include <ifcpp/model/BuildingModel.h>
#include <ifcpp/model/UnitConverter.h>
#include <ifcpp/reader/ReaderSTEP.h>
#include <ifcpp/geometry/Carve/GeometryConverter.h>
#include <ifcpp/IFC4/include/IfcBuilding.h>
#include <ifcpp/IFC4/include/IfcBuildingStorey.h>
#include <ifcpp/IFC4/include/IfcDoor.h>
#include <ifcpp/IFC4/include/IfcLabel.h>
#include <ifcpp/IFC4/include/IfcProject.h>
#include <ifcpp/IFC4/include/IfcSite.h>
#include <carve/mesh_simplify.hpp>

#define EXPORT extern "C" __attribute__((visibility("default")))

namespace
{
    const int64_t FILE_TYPE_IFC = 101;

    // One building object with a body: its triangles (for the preview buffers) and its merged faces (for the
    // topology), both in world coordinates of the file's length unit; faces are listed as Carve gives them,
    // counter-clockwise seen from outside.
    struct Shape
    {
        std::string name, longName;
        std::vector<std::vector<carve::geom::vector<3> > > triangles, faces;
    };

    struct Model
    {
        std::string metaInfo, structure, warnings, booleanTopology;
        std::vector<int> spaces, windows, doors;
        std::map<int, Shape> shapes;
    };

    std::map<int64_t, Model*> models;
    int64_t lastHandle = 0;
    // The fatal errors of the last open that failed: the agent still asks for them, with handle 0.
    std::string failedOpenErrors;

    Model* find(int64_t handle)
    {
        auto it = models.find(handle);
        return it == models.end() ? nullptr : it->second;
    }

    std::string utf8(const std::wstring& text)
    {
        std::string out;
        for (wchar_t c : text)
        {
            uint32_t u = (uint32_t)c;
            if (u < 0x80) out += (char)u;
            else if (u < 0x800) { out += (char)(0xC0 | (u >> 6)); out += (char)(0x80 | (u & 0x3F)); }
            else if (u < 0x10000) { out += (char)(0xE0 | (u >> 12)); out += (char)(0x80 | ((u >> 6) & 0x3F)); out += (char)(0x80 | (u & 0x3F)); }
            else { out += (char)(0xF0 | (u >> 18)); out += (char)(0x80 | ((u >> 12) & 0x3F)); out += (char)(0x80 | ((u >> 6) & 0x3F)); out += (char)(0x80 | (u & 0x3F)); }
        }
        return out;
    }

    std::string escape(const std::string& text)
    {
        std::string out;
        for (char c : text)
        {
            if (c == '&') out += "&amp;";
            else if (c == '<') out += "&lt;";
            else if (c == '>') out += "&gt;";
            else if (c == '"') out += "&quot;";
            else out += c;
        }
        return out;
    }

    std::string label(const shared_ptr<IfcLabel>& value)
    {
        return value ? escape(utf8(value->m_value)) : std::string();
    }

    // Doubles go out as their IEEE bits, ids as '#' and 16 hex digits, most significant first (Agent.GetBytes).
    std::string hexDouble(double value)
    {
        uint64_t bits;
        memcpy(&bits, &value, sizeof bits);
        char text[24];
        snprintf(text, sizeof text, "0x%016llX", (unsigned long long)bits);
        return text;
    }

    std::string hexId(int id)
    {
        char text[24];
        snprintf(text, sizeof text, "#%016llX", (unsigned long long)id);
        return text;
    }

    std::string message(const char* kind, int code, const std::string& description, int spaceId)
    {
        char number[8];
        snprintf(number, sizeof number, "%03d", code);
        std::ostringstream xml;
        xml << "<" << kind << "><code>" << number << "</code><description>" << escape(description) << "</description>";
        if (spaceId != 0) xml << "<space id=\"" << hexId(spaceId) << "\"/>";
        xml << "</" << kind << ">";
        return xml.str();
    }

    // Copies the XML with its closing NUL when the buffer holds it; answers the size it needs, 0 when there is none.
    int64_t serve(const std::string& xml, uint8_t* buffer, int64_t maxSize)
    {
        if (xml.empty()) return 0;
        int64_t size = (int64_t)xml.size() + 1;
        if (buffer != nullptr && maxSize >= size) memcpy(buffer, xml.c_str(), (size_t)size);
        return size;
    }

    // The top-level arguments of a header entity such as FILE_NAME('a.ifc','2020-01-01',('me'),...), unquoted.
    std::vector<std::string> headerArguments(const std::string& header, const std::string& entity)
    {
        std::vector<std::string> arguments;
        size_t start = header.find(entity + "(");
        if (start == std::string::npos) return arguments;
        int depth = 0;
        bool quoted = false;
        std::string current;
        for (size_t i = start + entity.size(); i < header.size(); ++i)
        {
            char c = header[i];
            if (c == '\'') { quoted = !quoted; continue; }
            if (!quoted && c == '(') { if (depth++ == 0) continue; }
            if (!quoted && c == ')') { if (--depth == 0) { arguments.push_back(current); break; } }
            if (!quoted && depth == 1 && c == ',') { arguments.push_back(current); current.clear(); continue; }
            if (!quoted && (c == '(' || c == ')')) continue;
            current += c;
        }
        return arguments;
    }

    std::string metaInfo(const std::string& header, double lengthFactor)
    {
        static const char* fileNameLeaves[] = { "name", "timeStamp", "author", "organization", "preprocessorVersion", "originatingSystem", "authorization" };
        std::ostringstream xml;
        xml << "<xml><headerInfo>";
        auto description = headerArguments(header, "FILE_DESCRIPTION");
        if (!description.empty()) xml << "<description>" << escape(description[0]) << "</description>";
        auto fileName = headerArguments(header, "FILE_NAME");
        for (size_t i = 0; i < fileName.size() && i < 7; ++i)
            xml << "<" << fileNameLeaves[i] << ">" << escape(fileName[i]) << "</" << fileNameLeaves[i] << ">";
        auto schema = headerArguments(header, "FILE_SCHEMA");
        if (!schema.empty()) xml << "<schema>" << escape(schema[0]) << "</schema>";
        xml << "</headerInfo><units><unit><type>.LENGTHUNIT.</type><factor>" << hexDouble(lengthFactor) << "</factor></unit></units></xml>";
        return xml.str();
    }

    // The spatial tree from the project down: what IfcRelAggregates decomposes and what
    // IfcRelContainedInSpatialStructure holds. Only the kinds the agent counts get an element.
    void structure(const shared_ptr<IfcObjectDefinition>& object, std::ostringstream& xml)
    {
        const char* tag = nullptr;
        if (dynamic_pointer_cast<IfcProject>(object)) tag = "ifcProject";
        else if (dynamic_pointer_cast<IfcSite>(object)) tag = "ifcSite";
        else if (dynamic_pointer_cast<IfcBuilding>(object)) tag = "ifcBuilding";
        else if (dynamic_pointer_cast<IfcBuildingStorey>(object)) tag = "ifcBuildingStorey";
        else if (dynamic_pointer_cast<IfcSpace>(object)) tag = "ifcSpace";
        else if (dynamic_pointer_cast<IfcWindow>(object)) tag = "ifcWindow";
        else if (dynamic_pointer_cast<IfcDoor>(object)) tag = "ifcDoor";
        else if (dynamic_pointer_cast<IfcCurtainWall>(object)) tag = "ifcCurtainWall";
        if (tag != nullptr)
            xml << "<" << tag << " id=\"" << hexId(object->m_entity_id) << "\"><name>" << label(object->m_Name) << "</name>";
        for (auto& weakRelation : object->m_IsDecomposedBy_inverse)
        {
            shared_ptr<IfcRelAggregates> relation = weakRelation.lock();
            if (!relation) continue;
            for (auto& part : relation->m_RelatedObjects)
                if (part) structure(part, xml);
        }
        if (auto spatial = dynamic_pointer_cast<IfcSpatialElement>(object))
        {
            for (auto& weakRelation : spatial->m_ContainsElements_inverse)
            {
                shared_ptr<IfcRelContainedInSpatialStructure> relation = weakRelation.lock();
                if (!relation) continue;
                for (auto& element : relation->m_RelatedElements)
                    if (element) structure(element, xml);
            }
        }
        if (tag != nullptr) xml << "</" << tag << ">";
    }

    std::vector<carve::geom::vector<3> > ring(const carve::mesh::Face<3>* face, const carve::math::Matrix& transform, double toFileUnits)
    {
        std::vector<carve::geom::vector<3> > points;
        const carve::mesh::Edge<3>* edge = face->edge;
        do
        {
            points.push_back((transform * edge->vert->v) * toFileUnits);
            edge = edge->next;
        } while (edge != face->edge);
        return points;
    }

    // The closed meshes of the object's representations, as triangles and as merged coplanar faces.
    bool shapeOf(shared_ptr<ProductShapeData>& product, double toFileUnits, Shape& shape)
    {
        carve::math::Matrix transform = product->getTransform();
        for (auto& representation : product->m_vec_representations)
        {
            for (auto& item : representation->m_vec_item_data)
            {
                for (auto& meshset : item->m_meshsets)
                {
                    for (auto* mesh : meshset->meshes)
                        for (auto* face : mesh->faces)
                            shape.triangles.push_back(ring(face, transform, toFileUnits));
                    shared_ptr<carve::mesh::MeshSet<3> > merged(meshset->clone());
                    carve::mesh::MeshSimplifier().mergeCoplanarFaces(merged.get(), 1e-3);
                    for (auto* mesh : merged->meshes)
                        for (auto* face : mesh->faces)
                            shape.faces.push_back(ring(face, transform, toFileUnits));
                }
            }
        }
        return !shape.faces.empty();
    }

    // One <shell> a space: its points once each, then each face as a closed ring listed with the normal
    // into the room (Agent.BuildPolygon reverses the ring and drops its closing point).
    std::string shells(Model* model, const std::vector<int>& ids)
    {
        std::ostringstream xml;
        xml << "<xml>";
        for (int id : ids)
        {
            auto found = model->shapes.find(id);
            if (found == model->shapes.end()) continue;
            const Shape& shape = found->second;
            std::vector<carve::geom::vector<3> > points;
            std::vector<std::vector<size_t> > faces;
            for (auto& face : shape.faces)
            {
                std::vector<size_t> refs;
                for (auto& point : face)
                {
                    size_t index = 0;
                    while (index < points.size() && (points[index] - point).length2() > 1e-12) ++index;
                    if (index == points.size()) points.push_back(point);
                    refs.push_back(index);
                }
                faces.push_back(refs);
            }
            xml << "<shell><id>" << hexId(id) << "</id><Name>" << shape.name << "</Name><LongName>" << shape.longName << "</LongName><points>";
            for (size_t i = 0; i < points.size(); ++i)
                xml << "<point id=\"v" << i << "\"><x>" << hexDouble(points[i].x) << "</x><y>" << hexDouble(points[i].y) << "</y><z>" << hexDouble(points[i].z) << "</z></point>";
            xml << "</points>";
            for (auto& refs : faces)
            {
                xml << "<face><outerPolygon>";
                xml << "<point ref=\"v" << refs[0] << "\"/>";
                for (size_t i = refs.size(); i-- > 0;)
                    xml << "<point ref=\"v" << refs[i] << "\"/>";
                xml << "</outerPolygon></face>";
            }
            xml << "</shell>";
        }
        xml << "</xml>";
        return xml.str();
    }

    bool read(const char* fileName, std::string& content)
    {
        std::ifstream file(fileName, std::ios::binary);
        if (!file) return false;
        std::ostringstream text;
        text << file.rdbuf();
        content = text.str();
        return true;
    }

    Model* load(const std::string& content)
    {
        shared_ptr<BuildingModel> ifcModel(new BuildingModel());
        shared_ptr<ReaderSTEP> reader(new ReaderSTEP());
        // IFC++'s loadModelFromFile reads nothing here; the text is read above and handed over whole.
        std::string text = content;
        reader->loadModelFromString(text, ifcModel);
        if (ifcModel->getMapIfcEntities().empty() || !ifcModel->getIfcProject()) return nullptr;

        Model* model = new Model();
        double lengthFactor = ifcModel->getUnitConverter()->getLengthInMeterFactor();
        if (lengthFactor <= 0) lengthFactor = 1;
        model->metaInfo = metaInfo(utf8(ifcModel->getFileHeader()), lengthFactor);

        std::ostringstream structureXml;
        structureXml << "<xml>";
        structure(ifcModel->getIfcProject(), structureXml);
        structureXml << "</xml>";
        model->structure = structureXml.str();

        GeometryConverter converter(ifcModel);
        converter.convertGeometry();
        std::ostringstream warnings;
        warnings << "<xml>";
        for (auto& entry : converter.getShapeInputData())
        {
            shared_ptr<IfcObjectDefinition> object = entry.second->m_ifc_object_definition.lock();
            if (!object) continue;
            auto space = dynamic_pointer_cast<IfcSpace>(object);
            std::vector<int>* list = space ? &model->spaces
                                   : dynamic_pointer_cast<IfcWindow>(object) ? &model->windows
                                   : dynamic_pointer_cast<IfcDoor>(object) ? &model->doors : nullptr;
            if (list == nullptr) continue;
            Shape shape;
            if (shapeOf(entry.second, 1.0 / lengthFactor, shape))
            {
                shape.name = label(object->m_Name);
                if (space) shape.longName = label(space->m_LongName);
                model->shapes[object->m_entity_id] = shape;
                list->push_back(object->m_entity_id);
            }
            else if (space)
            {
                warnings << message("warning", 103, "Space " + utf8(space->m_Name ? space->m_Name->m_value : L"") + " has no closed body", object->m_entity_id);
            }
        }
        warnings << "</xml>";
        model->warnings = warnings.str();
        return model;
    }

    int64_t next(const std::vector<int>& ids, int64_t previous)
    {
        if (previous == 0) return ids.empty() ? 0 : ids.front();
        for (size_t i = 0; i + 1 < ids.size(); ++i)
            if (ids[i] == previous) return ids[i + 1];
        return 0;
    }

    const Shape* shapeFor(int64_t handle, int64_t objectId)
    {
        Model* model = find(handle);
        if (model == nullptr) return nullptr;
        auto found = model->shapes.find((int)objectId);
        return found == model->shapes.end() ? nullptr : &found->second;
    }

    // Six floats a vertex (position, then the face normal) and one index a vertex, three a triangle.
    int64_t fill(const std::vector<std::vector<carve::geom::vector<3> > >& triangles, float* vertices, int32_t* indices)
    {
        int32_t index = 0;
        for (auto& triangle : triangles)
        {
            carve::geom::vector<3> normal = cross(triangle[1] - triangle[0], triangle[2] - triangle[0]);
            if (normal.length() > 0) normal.normalize();
            for (size_t corner = 0; corner < 3 && corner < triangle.size(); ++corner)
            {
                const double values[6] = { triangle[corner].x, triangle[corner].y, triangle[corner].z, normal.x, normal.y, normal.z };
                for (double value : values) *vertices++ = (float)value;
                indices[index] = index;
                ++index;
            }
        }
        return (int64_t)triangles.size();
    }
}

EXPORT int64_t openModel(const char* fileName, const char* schemaNameIFC3, const char* schemaNameIFC4, int64_t type, double epsilon, int32_t mergeColumns)
{
    failedOpenErrors.clear();
    std::string content;
    Model* model = nullptr;
    try
    {
        if (type == FILE_TYPE_IFC && fileName != nullptr && read(fileName, content)) model = load(content);
    }
    catch (...)
    {
        model = nullptr;
    }
    if (model == nullptr)
    {
        failedOpenErrors = "<xml>" + message("error", 1, std::string("The file can't be read as IFC: ") + (fileName ? fileName : ""), 0) + "</xml>";
        return 0;
    }
    models[++lastHandle] = model;
    return lastHandle;
}

EXPORT int64_t closeModel(int64_t handle)
{
    Model* model = find(handle);
    if (model == nullptr) return 0;
    models.erase(handle);
    delete model;
    return 1;
}

EXPORT int64_t retrieveMetaInfo(int64_t handle, uint8_t* xml, int64_t maxSize)
{
    Model* model = find(handle);
    return model ? serve(model->metaInfo, xml, maxSize) : 0;
}

EXPORT int64_t retrieveStructure(int64_t handle, uint8_t* xml, int64_t maxSize)
{
    Model* model = find(handle);
    return model ? serve(model->structure, xml, maxSize) : 0;
}

EXPORT int64_t retrieveWarnings(int64_t handle, uint8_t* xml, int64_t maxSize)
{
    Model* model = find(handle);
    return model ? serve(model->warnings, xml, maxSize) : 0;
}

EXPORT int64_t retrieveFatalErrors(int64_t handle, uint8_t* xml, int64_t maxSize)
{
    return find(handle) ? 0 : serve(failedOpenErrors, xml, maxSize);
}

EXPORT int64_t retrieveTopology(int64_t handle, uint8_t* xml, int64_t maxSize)
{
    Model* model = find(handle);
    return model ? serve(shells(model, model->spaces), xml, maxSize) : 0;
}

// Records the groups' space ids; their shells come back un-united (see the top of this file).
EXPORT int64_t processBooleanOperation(int64_t handle, const char* xml)
{
    Model* model = find(handle);
    if (model == nullptr || xml == nullptr) return 0;
    std::vector<int> ids;
    for (const char* at = strstr(xml, "<id>"); at != nullptr; at = strstr(at + 4, "<id>"))
        ids.push_back((int)strtoll(at + 4, nullptr, 16));
    model->booleanTopology = shells(model, ids);
    return 1;
}

EXPORT int64_t retrieveBooleanTopology(int64_t handle, uint8_t* xml, int64_t maxSize)
{
    Model* model = find(handle);
    return model ? serve(model->booleanTopology, xml, maxSize) : 0;
}

EXPORT void setBuffersFormat(int64_t handle, int64_t setting, int64_t mask) { }

EXPORT void setBuffersFilter(int64_t handle, int64_t setting, int64_t mask) { }

EXPORT void cleanupMemory(int64_t handle) { }

EXPORT void getBuffersSizes(int64_t handle, int64_t* vertexBufferSize, int64_t* indexBufferSize, int64_t* maxSingleVertices, int64_t* maxSingleIndices, int32_t incSubfaces)
{
    *vertexBufferSize = *indexBufferSize = *maxSingleVertices = *maxSingleIndices = 0;
    Model* model = find(handle);
    if (model == nullptr) return;
    for (auto& entry : model->shapes)
    {
        bool space = std::find(model->spaces.begin(), model->spaces.end(), entry.first) != model->spaces.end();
        if (!space && !incSubfaces) continue;
        int64_t count = 3 * (int64_t)entry.second.triangles.size();
        *vertexBufferSize += count;
        *indexBufferSize += count;
        if (count > *maxSingleVertices) *maxSingleVertices = *maxSingleIndices = count;
    }
}

EXPORT int64_t iterateOverSpaces(int64_t handle, int64_t previous)
{
    Model* model = find(handle);
    return model ? next(model->spaces, previous) : 0;
}

EXPORT int64_t iterateOverSolids(int64_t handle, int64_t previous)
{
    return 0;
}

EXPORT int64_t iterateOverWindows(int64_t handle, int64_t previous)
{
    Model* model = find(handle);
    return model ? next(model->windows, previous) : 0;
}

EXPORT int64_t iterateOverDoors(int64_t handle, int64_t previous)
{
    Model* model = find(handle);
    return model ? next(model->doors, previous) : 0;
}

EXPORT void getObjectBuffers(int64_t handle, int64_t objectId, float* vertexBuffer, int32_t* indexBuffer, int64_t* triangleCount)
{
    const Shape* shape = shapeFor(handle, objectId);
    *triangleCount = shape ? fill(shape->triangles, vertexBuffer, indexBuffer) : 0;
}

EXPORT void getObjectSize(int64_t handle, int64_t objectId, int64_t* vertexCount, int64_t* indexCount, int64_t* triangleCount)
{
    const Shape* shape = shapeFor(handle, objectId);
    *triangleCount = shape ? (int64_t)shape->triangles.size() : 0;
    *vertexCount = *indexCount = 3 * *triangleCount;
}

// The object's axis-aligned box as twelve triangles.
EXPORT void getObjectBoundingBox(int64_t handle, int64_t objectId, float* vertexBuffer, int32_t* indexBuffer, int64_t* triangleCount)
{
    *triangleCount = 0;
    const Shape* shape = shapeFor(handle, objectId);
    if (shape == nullptr || shape->triangles.empty()) return;
    carve::geom::vector<3> low = shape->triangles[0][0], high = low;
    for (auto& triangle : shape->triangles)
        for (auto& point : triangle)
            for (int axis = 0; axis < 3; ++axis)
            {
                low[axis] = std::min(low[axis], point[axis]);
                high[axis] = std::max(high[axis], point[axis]);
            }
    auto corner = [&](int i) { return carve::geom::VECTOR(i & 1 ? high.x : low.x, i & 2 ? high.y : low.y, i & 4 ? high.z : low.z); };
    static const int quads[6][4] = { { 0, 2, 3, 1 }, { 4, 5, 7, 6 }, { 0, 1, 5, 4 }, { 2, 6, 7, 3 }, { 0, 4, 6, 2 }, { 1, 3, 7, 5 } };
    std::vector<std::vector<carve::geom::vector<3> > > triangles;
    for (auto& quad : quads)
    {
        triangles.push_back({ corner(quad[0]), corner(quad[1]), corner(quad[2]) });
        triangles.push_back({ corner(quad[0]), corner(quad[2]), corner(quad[3]) });
    }
    *triangleCount = fill(triangles, vertexBuffer, indexBuffer);
}
