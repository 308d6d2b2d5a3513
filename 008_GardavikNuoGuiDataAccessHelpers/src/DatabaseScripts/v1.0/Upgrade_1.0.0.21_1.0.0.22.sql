-- No schema change from 1.0.0.21 to 1.0.0.22.
SELECT COUNT(*) FROM Version;
